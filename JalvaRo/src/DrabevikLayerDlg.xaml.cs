/*
 * Code-behind for a window that forwards its load, focus-loss, OK, Cancel and layer-select button
 * events to a bind object created in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for DrabevikLayerDlg.xaml
    /// </summary>
    public partial class DrabevikLayerDlg
    {
        public  WpfExt.SplitWpfBindObject bnd;

        public DrabevikLayerDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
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

        private void layerSelectButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button itself is passed on as the sender, unlike the OK and Cancel
            // handlers, which pass nothing.
            bnd.OnTempClose(sender);
        }
    }
}
