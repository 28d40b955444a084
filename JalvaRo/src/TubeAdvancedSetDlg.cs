/*
 * Dialog window that creates a SplitWpfBindObject over itself and forwards its load, lost-focus,
 * OK and Cancel events to that object.
 */
namespace JalvaRo {
    
    
    /// <summary>
    /// TubeAdvancedSetDlg
    /// </summary>
    public partial class TubeAdvancedSetDlg : System.Windows.Window {
        
        public WpfExt.SplitWpfBindObject bnd;

        /// <summary>
        /// TubeAdvancedSetDlg
        /// </summary>
        public TubeAdvancedSetDlg() {
            this.InitializeComponent();
            // Built after InitializeComponent, so the window's XAML elements exist before the
            // object receives the window.
            bnd = new WpfExt.SplitWpfBindObject(this);
            
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            // The routed event arguments are passed on unchanged, so the bind object sees which
            // element lost focus.
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, System.Windows.RoutedEventArgs e) {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, System.Windows.RoutedEventArgs e) {
            bnd.OnCancel();
        }
    }
}
