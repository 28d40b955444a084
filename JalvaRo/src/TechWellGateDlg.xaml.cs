/*
 * Code-behind for a well-gate window that passes its load, focus-loss, OK and Cancel events to the
 * binder in bnd. A click on piketButton goes to the binder's OnTempClose.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo {
    public partial class TechWellGateDlg : Window {
        
        public SplitWpfBindObject bnd;
        
        public TechWellGateDlg() {
            this.InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            this.bnd.OnLoaded();
        }
        
        private void Window_LostFocus(object sender, RoutedEventArgs e) {
            this.bnd.OnLostFocus(e);
        }
        
        private void buttonOk_Click(object sender, RoutedEventArgs e) {
            this.bnd.OnOk();
        }
        
        private void buttonCancel_Click(object sender, RoutedEventArgs e) {
            this.bnd.OnCancel();
        }

        /// <summary>
        /// The binder receives the clicked button itself as the argument to OnTempClose.
        /// </summary>
        private void piketButton_Click(object sender, RoutedEventArgs e) {
            this.bnd.OnTempClose(sender);
        }
        
    }
}
