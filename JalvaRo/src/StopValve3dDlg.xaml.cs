/*
 * Code-behind for a WPF window that forwards load, lost-focus, OK and Cancel events, plus clicks
 * on its picket button, to a SplitWpfBindObject wrapping the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfExt;
using HostMgd.ApplicationServices;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for StopValve3dDlg.xaml
    /// </summary>
    public partial class StopValve3dDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        public StopValve3dDlg()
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
        /// <summary>
        /// Unlike OK and Cancel, this handler hands the clicked button to the bind object as
        /// sender, so the OnTempClose call receives the control that raised it.
        /// </summary>
        private void piketButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
    }
}
