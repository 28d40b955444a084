/*
 * Code-behind for a WPF window that forwards its load, lost-focus, OK and Cancel events unchanged
 * to a SplitWpfBindObject created with the window, and holds no other state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfExt;
using HostMgd.ApplicationServices;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for OptRecalcTypeDlg.xaml
    /// </summary>
    public partial class OptRecalcTypeDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        public OptRecalcTypeDlg()
        {
            InitializeComponent();
            // The bind object is created after InitializeComponent, so the named controls already
            // exist when the window is handed over.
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
