/*
 * Code-behind for a WPF window whose events all go to a SplitWpfBindObject. Its one local
 * behaviour is relabelling the template button when the caller has reported that no template
 * exists.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfExt;
using HostMgd.ApplicationServices;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TechAltOrdinateDlg.xaml
    /// </summary>
    public partial class TechAltOrdinateDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        /// <summary>
        /// Defaults to true; only setNoTemplate clears it, and nothing in this class sets it back.
        /// </summary>
        bool tempateExist = true;
        public TechAltOrdinateDlg()
        {
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);
        }

        /// <summary>
        /// Must be called before the window loads, because the flag is read only in Window_Loaded;
        /// a later call leaves the button label unchanged.
        /// </summary>
        public void setNoTemplate()
        {
            tempateExist = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            if (!tempateExist)
                buttonTemplate.Content = "Вставить шаблон";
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
        private void buttonTemplate_Click(object sender, RoutedEventArgs e)
        {
             bnd.OnTempClose(sender);
        }
    }
}
