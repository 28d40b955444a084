/*
 * Dialog that forwards Loaded, LostFocus, OK and Cancel to the SplitWpfBindObject created in its
 * constructor. The transform button passes its sender to bnd.OnTempClose instead.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TubeExtendDlg.xaml
    /// </summary>
    public partial class TubeExtendDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        public TubeExtendDlg()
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

        /// <summary>
        /// The button itself is passed as sender, so bnd receives the control that raised the
        /// click.
        /// </summary>
        private void transform_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

    }
}
