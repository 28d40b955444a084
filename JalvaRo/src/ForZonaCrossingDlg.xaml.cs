/*
 * A WPF dialog that passes its loaded, lost-focus, OK and Cancel events to a SplitWpfBindObject
 * built around the window. Three buttons (getAngle, boundaryUpdate and boundary) each call
 * OnTempClose with themselves as sender. Checking PlanAligned resets the Rotation box to a default
 * string supplied by the caller.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class ForZonaCrossingDlg : Window
    {
        public SplitWpfBindObject bnd;
        /// <summary>
        /// This is the default rotation text. The only constructor always replaces the "0"
        /// initializer with its argument.
        /// </summary>
        private string DefRotatStr = "0";

        public ForZonaCrossingDlg(string defRot)
        {
            
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);
            DefRotatStr = defRot;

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

        private void getAngle_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void boundaryUpdate_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void boundary_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void PlanAligned_Checked(object sender, RoutedEventArgs e)
        {
            // This overwrites whatever the user typed. For example, if the dialog was built with
            // "90", checking the box sets Rotation to "90".
            Rotation.Text = DefRotatStr;
        }

    }
}
