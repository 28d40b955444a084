/*
 * Code-behind for a list window: load, focus-loss, OK and Cancel events go to a bind object built
 * in the constructor, and a double-click in the list box is passed on as a temporary close with
 * the list box as sender.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for DrabevikListDlg.xaml
    /// </summary>
    public partial class DrabevikListDlg
    {
        public  WpfExt.SplitWpfBindObject bnd;

        public DrabevikListDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Focus moves to the list box after the bind object's load step, so the keyboard works
            // in the list without a click first.
            listBox.Focus();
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

        private void listBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
   }
}
