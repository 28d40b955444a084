/*
 * Code-behind for a window that passes its load, focus-loss, OK and Cancel events to the binder in
 * bnd. Clicks on ptsInputButton and selectPolyButton both go to the binder's OnTempClose.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo {
    public partial class TechUnderminingCrossingDlg : Window {
        
        public SplitWpfBindObject bnd;
        
        public TechUnderminingCrossingDlg() {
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
        /// This handler and the next one differ only in the sender they pass, so the binder
        /// receives the button that was actually clicked.
        /// </summary>
        private void ptsInputButton_Click(object sender, RoutedEventArgs e) {
            this.bnd.OnTempClose(sender);
        }

        private void selectPolyButton_Click(object sender, RoutedEventArgs e) {
            this.bnd.OnTempClose(sender);
        }
    }
}
