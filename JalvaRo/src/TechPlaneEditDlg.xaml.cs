/*
 * Code-behind for a dialog that forwards its events to one SplitWpfBindObject. Load, lost focus,
 * OK and Cancel call the matching bnd methods. The angle buttons, the three type buttons and
 * addButton call bnd.OnTempClose with the control as sender. The hotRadius and diametr selection
 * lists do the same, but only once the fullLoad flag is set at the end of Window_Loaded. The order
 * is therefore: the constructor creates bnd, then Window_Loaded runs bnd.OnLoaded and only
 * afterwards enables the selection handlers.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
	public partial class TechPlaneEditDlg : Window
	{
		public TechPlaneEditDlg()
		{
			InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
		}
        //=============================================================================
        public SplitWpfBindObject bnd;
        //=============================================================================
        private bool fullLoad = false;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Set only after bnd.OnLoaded returns; setting it earlier would let selection changes
            // made inside OnLoaded trigger OnTempClose.
            fullLoad = true;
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
            // Each button handler passes its sender through unchanged, and that sender is the only
            // thing that tells the buttons apart once they reach bnd.OnTempClose.
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void nextang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void insertang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void delang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void editang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void type1_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void type2_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void type3_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void hotRadius_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Before load completes the event is dropped rather than deferred, so a selection made
            // during start-up never reaches bnd.OnTempClose later.
            if (fullLoad)
                bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void diametr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (fullLoad)
                bnd.OnTempClose(sender);
        }
        //===========================================================================
        private void autoPlaneRad_Click(object sender, RoutedEventArgs e)
        {
        }
        //===========================================================================
        private void addButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //=============================================================================
	}
}
