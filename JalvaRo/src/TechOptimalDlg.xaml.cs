/*
 * Code-behind for a WPF window with no logic of its own: load, lost-focus, OK and Cancel events
 * all pass straight to the SplitWpfBindObject created in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfExt;
using HostMgd.ApplicationServices;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TechOptimalDlg.xaml
    /// </summary>
    public partial class TechOptimalDlg : Window
    {
        /// <summary>
        /// This field is public and is set only by the constructor in this class, so callers reach
        /// the same bind object the handlers use.
        /// </summary>
        public WpfExt.SplitWpfBindObject bnd;
        public TechOptimalDlg()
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
        void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }
        void buttonCancel_Click(object sender, RoutedEventArgs e)
        {        
             bnd.OnCancel();
        }
    }
}
