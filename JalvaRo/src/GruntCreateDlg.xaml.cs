using System.Windows;
using System.Windows.Controls;

using WF = System.Windows.Forms;

namespace JalvaRo
{
    /// <summary>Диалог создания нового ГРУНТа (дорожного)</summary>
    public partial class GruntCreateDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        /// <summary>Конструктор</summary>
        public GruntCreateDlg()
        {
            // Runs before bnd is built, so sclx, scly and otmetka already exist when the window is
            // handed to it.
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
        /// LostFocus bubbles, so this fires for every child text box that loses focus.
        /// </summary>
        private void Window_LostFocus (object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus (e);
        }

        /// <summary>
        /// IsDefault and IsCancel in the XAML make Enter and Esc raise these same Click handlers.
        /// </summary>
        private void buttonOk_Click (object sender, RoutedEventArgs e)
        {
            bnd.OnOk ();
        }

        private void buttonCancel_Click (object sender, RoutedEventArgs e)
        {
            bnd.OnCancel ();
        }
    }
}
