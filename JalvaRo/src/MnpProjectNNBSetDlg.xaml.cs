/*
 * Settings dialog whose code-behind only builds a SplitWpfBindObject for the window after
 * InitializeComponent. It forwards Loaded, LostFocus, OK and Cancel to OnLoaded, OnLostFocus, OnOk
 * and OnCancel.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    public partial class MnpProjectNNBSetDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        public MnpProjectNNBSetDlg()
        {
            this.InitializeComponent();
            this.bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            // The routed event arguments are passed to the bind object unchanged.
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
