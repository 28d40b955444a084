using System.Windows;
using System.Windows.Controls;

using WF = System.Windows.Forms;

namespace JalvaRo
{
    /// <summary>Диалог для ввода пикетов для создания линейного масштаба</summary>
    public partial class PiketsNoAllDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        /// <summary>Конструктор</summary>
        public PiketsNoAllDlg ()
        {
            // Runs before bnd is built, so piket1 and piket2 already exist when the window is
            // handed to it. Unlike PiketsDlg, there is no fullLen checkbox here.
            InitializeComponent ();
            
            // B инжектим в возможности дефолтного механизма binding-а возможности SplitWpfBindObject
            // см. описание в классe SplitWpfBindObject, о том зачем это нужно
            bnd = new WpfExt.SplitWpfBindObject (this);
        }

        private void Window_Loaded (object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded (); 
        }

        /// <summary>
        /// LostFocus bubbles, so this fires whenever any child control loses focus.
        /// </summary>
        private void Window_LostFocus (object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus (e);
        }

        private void buttonOk_Click (object sender, RoutedEventArgs e)
        {
            bnd.OnOk ();
        }

        private void buttonCancel_Click (object sender, RoutedEventArgs e)
        {
            bnd.OnCancel ();
        }

        /// <summary>
        /// The button is passed as sender, so bnd can tell which control asked for the temporary
        /// close.
        /// </summary>
        private void locatButton_Click (object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose (sender);
        }
    }
}
