/*
 * Code-behind for an export window that passes its load, focus-loss, OK and Cancel events to the
 * binder in bnd. A click on directButton goes to the binder's OnTempClose, with the clicked button
 * as the argument.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo {
    public partial class DrawExportDlg : Window {
        
        public SplitWpfBindObject bnd;
        
        public DrawExportDlg(int ComNadzemka) {
            this.InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
            // Only a zero argument replaces the names1 caption; any other value keeps the caption
            // set in XAML.
            if (ComNadzemka == 0)
                names1.Content = "Пo нaимeн. чеpтeжa (для Лoции)";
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

        private void directButton_Click(object sender, RoutedEventArgs e) {
            this.bnd.OnTempClose(sender);
        }
    }
}
