/*
 * Connects a WPF dialog to a SplitWpfBindObject. Load and lost-focus events, the OK and Cancel
 * clicks and three further buttons all pass straight to the helper, and the window adds no logic
 * of its own.
 */
using System.Windows;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TrenchDrawSectionsDlg.xaml
    /// </summary>
    public partial class TrenchDrawSectionsDlg : Window
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent, and public so code outside the
        /// window can use the same helper.
        /// </summary>
        public SplitWpfBindObject bnd;

        public TrenchDrawSectionsDlg()
        {
            InitializeComponent();
            //перехват управления кнопками
            bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Load does nothing beyond calling the helper's OnLoaded.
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
            // The locate button and both section-type buttons share OnTempClose, and the sender
            // argument is the only thing that tells them apart.
            bnd.OnTempClose(sender);
        }

        private void trenchSectionType1_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void trenchSectionType2_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
    }
}
