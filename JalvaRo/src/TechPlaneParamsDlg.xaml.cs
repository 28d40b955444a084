/*
 * Code-behind for a dialog that forwards load, lost-focus, OK and Cancel events to a
 * SplitWpfBindObject and, on load, adjusts two controls based on constructor flags. The flags are
 * stored in the constructor and read only in Window_Loaded.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
	public partial class TechPlaneParamsDlg : Window
	{
		public TechPlaneParamsDlg(bool full, bool mainPlane)
		{
			InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
            m_full = full;
            m_mainPlane = mainPlane;
		}
        //=============================================================================
        public SplitWpfBindObject bnd;
        //=============================================================================
        private bool m_full;
        private bool m_mainPlane;
        //=============================================================================
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Both adjustments run after bnd.OnLoaded, so they override any visibility or enabled
            // state it set on MainParams or reverse. For example, full false with mainPlane true
            // hides MainParams so it takes no layout space, and disables reverse.
            if (!m_full)
                MainParams.Visibility = Visibility.Collapsed;
            if (m_mainPlane)
                reverse.IsEnabled = false;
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
