/*
 * Code-behind for a dialog that forwards load, lost-focus, OK and Cancel events to a
 * SplitWpfBindObject created in the constructor, plus one extra button routed to OnTempClose.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
	public partial class TechSlopeDlg : Window
	{
		public TechSlopeDlg()
		{
			InitializeComponent();
            // Created after InitializeComponent, so the window's named controls exist when the
            // binding object receives it, and every handler relies on bnd being non-null.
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
        private void locatButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button is passed through as sender, and that sender is what identifies
            // the source of the event to bnd.OnTempClose.
            bnd.OnTempClose(sender);
        }
        //=============================================================================
	}
}
