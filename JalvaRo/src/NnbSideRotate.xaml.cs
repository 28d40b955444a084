/*
 * Code-behind for a WPF window that does no work of its own. Each handler forwards an event to a
 * SplitWpfBindObject built around the window in the constructor: load, lost focus, OK, Cancel, and
 * clicks on two segment buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfExt;
using HostMgd.ApplicationServices;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for NnbSideRotate.xaml
    /// </summary>
    public partial class NnbSideRotate : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        public NnbSideRotate()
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
                
        /// <summary>
        /// Both segment buttons make the identical call, so the clicked button, passed as sender,
        /// is the only thing that tells them apart.
        /// </summary>
        void tubeSeg1_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        void tubeSeg2_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
    }
}
