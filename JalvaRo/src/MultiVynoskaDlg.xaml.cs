/*
 * Code-behind for a window that forwards load, focus-loss, OK and Cancel to a bind object, and
 * treats the advanced button and ticking the autoUpdate box as temporary closes with the clicked
 * control as sender.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for MultiVynoskaDlg.xaml
    /// </summary>
    public partial class MultiVynoskaDlg
    {
        public WpfExt.SplitWpfBindObject bnd;

        public MultiVynoskaDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void buttonAdvanced_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void autoUpdate_Click(object sender, RoutedEventArgs e)
        {

            // Only ticking the box triggers the temporary close; unticking it, or leaving it in
            // the null third state, does nothing.
            if (autoUpdate.IsChecked == true)
            {
                bnd.OnTempClose(sender);
            }
        }
    }
}
