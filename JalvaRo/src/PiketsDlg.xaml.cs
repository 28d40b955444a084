using System.Windows;
using System.Windows.Controls;

using WF = System.Windows.Forms;

namespace JalvaRo
{
    /// <summary>Диалог для ввода пикетов для создания линейного масштаба</summary>
    public partial class PiketsDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        /// <summary>Конструктор</summary>
        public PiketsDlg ()
        {
            // Runs before bnd is built, so piket1, piket2 and fullLen already exist when the
            // window is handed to it.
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
        /// LostFocus bubbles in WPF, so this fires whenever any child control loses focus, not only
        /// the window itself.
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
        /// Passes the clicked button on, so bnd can tell which control asked for the temporary
        /// close.
        /// </summary>
        private void locatButton_Click (object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose (sender);
        }
    }
}
