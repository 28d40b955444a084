/*
 * Dialog that forwards Loaded, LostFocus, OK, Cancel and the locate button to the
 * SplitWpfBindObject created in its constructor. Pressing Enter in any of five fields sets retCode
 * to a code for that field, then confirms through bnd.OnOk. Loaded resets retCode to -1, so after
 * the dialog closes -1 means no field was confirmed with Enter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TubeInsertZDlg.xaml
    /// </summary>
    public partial class TubeInsertZDlg : Window 
    {

        public WpfExt.SplitWpfBindObject bnd;
        public int retCode = -1;

        public TubeInsertZDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        /// <summary>
        /// Only Return goes on; with any other key the method returns early, leaving the event
        /// unhandled and retCode unchanged.
        /// </summary>
        private void onEnter(KeyEventArgs e, int ret)
        {
            if (e.Key.ToString() != "Return")
                return;
            // Handled is set before OnOk so the key does not route on to other controls.
            e.Handled = true;
            // retCode is stored before OnOk runs, so the code is already in place when bnd acts on
            // the confirmation.
            retCode = ret;
            bnd.OnOk();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            retCode = -1;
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

        private void locatButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void angle_KeyDown(object sender, KeyEventArgs e)
        {
            onEnter(e, 1);
        }

        private void lenObl_KeyDown(object sender, KeyEventArgs e)
        {
            onEnter(e, 2);
        }

        /// <summary>
        /// Code 3 belongs to this field; together with the others, the fields map to codes 1
        /// through 5.
        /// </summary>
        private void lenHor_KeyDown(object sender, KeyEventArgs e)
        {
            onEnter(e, 3);
        }

        private void height_KeyDown(object sender, KeyEventArgs e)
        {
            onEnter(e, 4);
        }

        private void width_KeyDown(object sender, KeyEventArgs e)
        {
            onEnter(e, 5);
        }
    }
}
