/*
 * Routes this WPF dialog's load, lost-focus and button events to a SplitWpfBindObject built over
 * the window. After load it also sets two controls from the dialog's current state.
 */
using System.Windows;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TechTrenchBoundDlg.xaml
    /// </summary>
    public partial class TechTrenchBoundDlg : Window
    {
        /// <summary>
        /// Public, so callers can reach the helper. It is created in the constructor after
        /// InitializeComponent, once the named XAML controls exist.
        /// </summary>
        public SplitWpfBindObject bnd;

        public TechTrenchBoundDlg()
        {
            InitializeComponent();
            //перехват управления кнопками
            bnd = new SplitWpfBindObject(this);
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Reads buttonOk.IsEnabled only after OnLoaded has run: an enabled OK button gives the
            // caption meaning Change, and a disabled one gives Create.
            createBoundButton.Content = (buttonOk.IsEnabled) ? "Изменить" : "Создать";
            // Enabled only with two or more list items, so a list holding 0 or 1 item leaves the
            // plan button disabled.
            selectPlanButton.IsEnabled = (planeList.Items.Count > 1) ? true : false;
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

        private void selectPlanButton_Click(object sender, RoutedEventArgs e)
        {
            // selectPlanButton and createBoundButton both call OnTempClose and pass the clicked
            // button, which is what tells the two clicks apart.
            bnd.OnTempClose(sender);
        }

        private void createBoundButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
    }
}
