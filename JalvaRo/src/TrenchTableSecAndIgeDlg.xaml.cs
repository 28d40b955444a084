/*
 * Thin code-behind in which each handler forwards one event to a SplitWpfBindObject built over the
 * window: load, lost focus, OK, Cancel and the locate button.
 */
using System.Windows;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TrenchTableSecAndIgeDlg.xaml
    /// </summary>
    public partial class TrenchTableSecAndIgeDlg : Window
    {
        public SplitWpfBindObject bnd;

        /// <summary>
        /// InitializeComponent runs first, so the XAML controls exist before the helper is
        /// constructed over this window.
        /// </summary>
        public TrenchTableSecAndIgeDlg()
        {
            InitializeComponent();
            //перехват управления кнопками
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
            // The locate click passes its sender to OnTempClose, the only handler here that hands
            // a control to the helper.
            bnd.OnTempClose(sender);
        }
    }
}
