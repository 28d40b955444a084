/*
 * Dialog that forwards window and button events to its SplitWpfBindObject. It also lets Enter in
 * any of four fields confirm the dialog through bnd.OnOk. Before doing so it records in retCode
 * which field was used, so the caller can read that code afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TubeInsertGDlg.xaml
    /// </summary>
    public partial class TubeInsertGDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        /// <summary>
        /// Stays -1 unless Enter is pressed in one of the keyed fields; a click on the OK button
        /// does not change it.
        /// </summary>
        public int retCode = -1;

        public TubeInsertGDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Reset after OnLoaded, so a code set before loading does not remain when the dialog
            // is first shown.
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

        /// <summary>
        /// Any key other than Return leaves the event unhandled and retCode unchanged, so ordinary
        /// typing in the field goes on as usual.
        /// </summary>
        private void onEnter(KeyEventArgs e, int ret)
        {
            if (e.Key.ToString() != "Return")
                return;
            // Marking the key handled stops it from routing further once it has confirmed the
            // dialog.
            e.Handled = true;
            retCode = ret;
            bnd.OnOk();
        }

        private void angle_KeyDown(object sender, KeyEventArgs e)
        {
            onEnter(e,1);
        }

        private void lenObl_KeyDown(object sender, KeyEventArgs e)
        {
            onEnter(e, 2);
        }

        /// <summary>
        /// Codes 1, 2, 4 and 5 are used here; this dialog has no field that sets 3.
        /// </summary>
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
