/*
 * Forwards the window's load, lost-focus, OK and cancel events to the SplitWpfBindObject made in
 * the constructor; the window itself holds no other state.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;


namespace JalvaRo
{
    public partial class StretchBreakDlg : Window
    {
        /// <summary>
        /// Set right after InitializeComponent, before the window is shown, so every handler finds
        /// it.
        /// </summary>
        public SplitWpfBindObject bnd;
        public StretchBreakDlg()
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
