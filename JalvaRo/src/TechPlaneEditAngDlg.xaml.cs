/*
 * Code-behind for a dialog whose events all go to one SplitWpfBindObject, created in the
 * constructor after InitializeComponent. Load, lost focus, OK and Cancel call the matching bnd
 * methods. The four buttons prevang, nextang, rotatePrev and rotateNext all call bnd.OnTempClose
 * with the clicked control as sender. The window keeps no state besides bnd, so every handler
 * depends on it being set before any event fires.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
	public partial class TechPlaneEditAngDlg : Window
	{
		public TechPlaneEditAngDlg()
		{
			InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
		}
        //=============================================================================
        public SplitWpfBindObject bnd;
        //=============================================================================
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }
        //===========================================================================
        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }
        //===========================================================================
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        //===========================================================================
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }
        //===========================================================================
        private void prevang_Click(object sender, RoutedEventArgs e)
        {
            // The four button handlers are identical, and the sender argument is the only thing
            // that tells bnd.OnTempClose which of them was pressed. Passing anything other than
            // the sender would lose that distinction.
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void nextang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void rotatePrev_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void rotateNext_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //=============================================================================
	}
}
