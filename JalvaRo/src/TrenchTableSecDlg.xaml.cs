/*
 * Handles a WPF dialog by forwarding load, lost-focus, OK, Cancel and locate-button events to a
 * SplitWpfBindObject created over the window in the constructor.
 */
using System.Windows;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TrenchTableSecDlg.xaml
    /// </summary>
    public partial class TrenchTableSecDlg : Window
    {
        public SplitWpfBindObject bnd;

        public TrenchTableSecDlg()
        {
            InitializeComponent();
            //перехват управления кнопками
            bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The Loaded handler calls only OnLoaded and adjusts no control here.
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
            // Forwards the clicked locate button to OnTempClose as sender.
            bnd.OnTempClose(sender);
        }
    }
}
