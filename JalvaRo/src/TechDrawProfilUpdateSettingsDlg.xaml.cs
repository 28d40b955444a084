/*
 * Code-behind for a WPF settings window with seven update checkboxes. Load, lost focus, OK and
 * Cancel go to a SplitWpfBindObject, while updateEnabled keeps the Select All, Clear All and OK
 * buttons in step with the boxes after load, after bulk changes and on clicks.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfExt;
using HostMgd.ApplicationServices;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TechDrawProfilUpdateSettingsDlg.xaml
    /// </summary>
    public partial class TechDrawProfilUpdateSettingsDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        public TechDrawProfilUpdateSettingsDlg()
        {
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);
        }
        /// <summary>
        /// IsChecked is nullable, so an indeterminate box counts as neither checked nor clear and
        /// keeps both bulk buttons enabled. Example: all seven checked disables only Select All,
        /// while all seven clear disables Clear All and OK, so nothing can be confirmed.
        /// </summary>
        private void updateEnabled()
        {
            bool selectAllDisable = planeUpd.IsChecked == true && trenZoneUpd.IsChecked == true && 
                crossPrjTubeUpd.IsChecked == true && crossMiscUpd.IsChecked == true && 
                gruntUpd.IsChecked == true && brinkMarkUpd.IsChecked == true && crossPrjTubeAltUpd.IsChecked == true;
            bool clearAllDisable = planeUpd.IsChecked == false && trenZoneUpd.IsChecked == false && 
                crossPrjTubeUpd.IsChecked == false && crossMiscUpd.IsChecked == false &&
                gruntUpd.IsChecked == false && brinkMarkUpd.IsChecked == false && crossPrjTubeAltUpd.IsChecked == false;
            selectAllButton.IsEnabled = !selectAllDisable;
            clearAllButton.IsEnabled = !clearAllDisable;
            buttonOk.IsEnabled = !clearAllDisable;
        }
          private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // This runs after bnd.OnLoaded, so the buttons reflect whatever checkbox values exist
            // once that call returns.
            updateEnabled();
        }
        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }
        void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }
        void buttonCancel_Click(object sender, RoutedEventArgs e)
        {        
             bnd.OnCancel();
        }
        void clearAll_Click(object sender, RoutedEventArgs e)
        {
            planeUpd.IsChecked = false;
            trenZoneUpd.IsChecked = false;
            crossPrjTubeUpd.IsChecked = false;
            crossMiscUpd.IsChecked = false;
            gruntUpd.IsChecked = false;
            brinkMarkUpd.IsChecked = false;
            crossPrjTubeAltUpd.IsChecked = false;
            // Setting IsChecked in code raises no Click, so the refresh must be explicit here. The
            // same seven boxes appear in selectAll_Click and updateEnabled too.
            updateEnabled();
        }
        void selectAll_Click(object sender, RoutedEventArgs e)
        {
            planeUpd.IsChecked = true;
            trenZoneUpd.IsChecked = true;
            crossPrjTubeUpd.IsChecked = true;
            crossMiscUpd.IsChecked = true;
            gruntUpd.IsChecked = true;
            brinkMarkUpd.IsChecked = true;
            crossPrjTubeAltUpd.IsChecked = true;
            updateEnabled();
        }
        void updateChange_Click(object sender, RoutedEventArgs e)
        {
            updateEnabled();
        }
    }
}
