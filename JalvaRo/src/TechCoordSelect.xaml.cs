/*
 * Code-behind for a WPF window that forwards load, lost focus, OK, Cancel and four
 * selection-button clicks to a SplitWpfBindObject built in the constructor. The four select
 * handlers make the same OnTempClose call, and the sender is the only argument that differs
 * between them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfExt;
using HostMgd.ApplicationServices;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TechCoordSelect.xaml
    /// </summary>
    public partial class TechCoordSelect : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
       
        public TechCoordSelect()
        {
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }
        /// <summary>
        /// The routed event arguments are passed on unchanged, so the bind object sees the original
        /// source of the focus loss.
        /// </summary>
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
        private void selectA_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        private void selectB_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        private void selectTextA_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        private void selectTextB_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
    }
}
