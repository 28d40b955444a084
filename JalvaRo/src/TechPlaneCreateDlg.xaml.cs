/*
 * Code-behind for a dialog window whose only state is one SplitWpfBindObject, created right after
 * the XAML is loaded. The load, lost-focus, OK and Cancel events each forward to the matching
 * method on that object, and the window adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
	public partial class TechPlaneCreateDlg : Window
	{
		public TechPlaneCreateDlg()
		{
			InitializeComponent();
            // Created after InitializeComponent, so the binding object is handed a window whose
            // named controls already exist, and every handler below relies on bnd being set.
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
        //=============================================================================
	}
}
