/*
 * Code-behind for the window that sets up a fibre-optic cable crossing point, where the user edits
 * either a depth or an altitude. Standard window events go to the binder bnd. onByAltToggle
 * chooses which of the two fields can be edited and relabels the update group and button. It runs
 * once after loading and again on each click of the two mode controls.
 */
namespace JalvaRo
{
    /// <summary>
    /// <c>class TechCableTraceCrossDotDlg</c> -
    /// визуальные настройки параметров для создания пересечения ВОК
    /// </summary>
    public partial class TechCableTraceCrossDotDlg
    {
        public WpfExt.SplitWpfBindObject bnd;

        public TechCableTraceCrossDotDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        /// <summary>
        /// With byAlt true, deep is disabled, altitude is enabled, the header reads "Обновление
        /// отметки" and the button reads "По глубине". With false the roles and texts swap, so
        /// exactly one of the two fields is ever editable.
        /// </summary>
        public void onByAltToggle(bool byAlt)
        {
            if (byAlt == true)
            {
                deep.IsEnabled = false;
                altitude.IsEnabled = true;

                updateGroup.Header = "Обновление отметки";
                updateButton.Content = "По глубине";
            }
            else
            {
                deep.IsEnabled = true;
                altitude.IsEnabled = false;

                updateGroup.Header = "Обновление глубины";
                updateButton.Content = "По отметке";
            }
        }

        #region EventHandlers
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnLoaded();

            // IsChecked is a nullable bool, so an unset (null) state counts as false and leaves
            // depth editable. The value is read only after bnd.OnLoaded has run.
            bool byAltitude = byAltitude2.IsChecked == true;
            onByAltToggle(byAltitude);
        }

        private void Window_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void piketButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The clicked button is passed on as sender, so OnTempClose sees which control
            // triggered it; updateButton_Click below does the same.
            bnd.OnTempClose(sender);
        }

        private void updateButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        #endregion

        private void byAltitude0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            onByAltToggle(false);
        }

        private void byAltitude1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            onByAltToggle(true);
        }
    }
}
