/*
 * A settings window with no logic of its own: its load, focus-loss, OK and Cancel events all go
 * straight to a WpfExt.SplitWpfBindObject created for it.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    public partial class KosogorProfilSetDlg : System.Windows.Window
   {
        public WpfExt.SplitWpfBindObject bnd = null;

        public KosogorProfilSetDlg()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the controls built from XAML already exist
            // when the window is passed to the bind object.
            bnd = new WpfExt.SplitWpfBindObject(this);
        }  
        //////////////////////////////////////////         
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) { bnd.OnLoaded(); }
        private void Window_LostFocus(object sender, System.Windows.RoutedEventArgs e) { bnd.OnLostFocus(e); }
        //////////////////////////////////////////             
        private void buttonOk_Click(object sender, System.Windows.RoutedEventArgs e) { bnd.OnOk(); }
        private void buttonCancel_Click(object sender, System.Windows.RoutedEventArgs e) { bnd.OnCancel(); }
        //////////////////////////////////////////          
   }
}
