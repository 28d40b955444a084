/*
 * A WPF dialog that passes its loaded, lost-focus, OK and Cancel events to a SplitWpfBindObject
 * built around the window. One extra button also reaches that object, through OnTempClose.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class DrawProfilUpdateDlg : Window
    {
        public SplitWpfBindObject bnd;

        public DrawProfilUpdateDlg()
        {
            
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);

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

        private void locatButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button is passed as sender, so the helper can tell which control made
            // the call.
            bnd.OnTempClose(sender);
        }

    }
}
