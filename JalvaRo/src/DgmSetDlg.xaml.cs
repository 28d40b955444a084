/*
 * A settings window that forwards its load, focus-loss, OK and Cancel events to one
 * WpfExt.SplitWpfBindObject created for it. Its two extra buttons pass their own sender to
 * OnTempClose, so the bind object can tell which one was pressed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    public partial class DgmSetDlg : System.Windows.Window
   {
        public WpfExt.SplitWpfBindObject bnd = null;

        public DgmSetDlg()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the controls built from XAML already exist
            // when the window is handed to the bind object.
            bnd = new WpfExt.SplitWpfBindObject(this);
        }  
        //////////////////////////////////////////         
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) { bnd.OnLoaded(); }
        private void Window_LostFocus(object sender, System.Windows.RoutedEventArgs e) { bnd.OnLostFocus(e); }
        //////////////////////////////////////////             
        private void buttonOk_Click(object sender, System.Windows.RoutedEventArgs e) { bnd.OnOk(); }
        private void buttonCancel_Click(object sender, System.Windows.RoutedEventArgs e) { bnd.OnCancel(); }
        //////////////////////////////////////////
        private void layerSelectButton_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        private void dgmType4_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        //////////////////////////////////////////          
   }
}
