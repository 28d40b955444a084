/*
 * Passes the window's load, lost-focus, OK and cancel events straight to a SplitWpfBindObject
 * created for it, adding no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class ProfVynPropertyDlg : Window
    {
        /// <summary>
        /// Public, created in the constructor and bound to this window; each handler below forwards
        /// to it.
        /// </summary>
        public SplitWpfBindObject bnd;
        public ProfVynPropertyDlg()
        {
            InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.bnd.OnLoaded();
        }
        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            this.bnd.OnLostFocus(e);
        }
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            this.bnd.OnOk();
        }
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.bnd.OnCancel();
        }
    }
}
