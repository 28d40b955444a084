/*
 * Settings dialog that hands its load, lost-focus, OK and Cancel events to a SplitWpfBindObject
 * built around this window, so the code-behind holds no field logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    public partial class KosogorSetDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        public KosogorSetDlg()
        {
            this.InitializeComponent();
            // Created after InitializeComponent, so the bind object receives a window whose XAML
            // elements already exist.
            this.bnd = new WpfExt.SplitWpfBindObject(this);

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
