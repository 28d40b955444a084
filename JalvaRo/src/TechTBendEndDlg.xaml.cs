/*
 * Code-behind for a window that passes its load, focus-loss, OK and Cancel events to the binder in
 * bnd. It also rewrites the TBendName template text whenever the tbendType selection changes.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo {
    public partial class TechTBendEndDlg : Window {
        
        public SplitWpfBindObject bnd;
        
        public TechTBendEndDlg() {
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

        private void tbendType_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Index 0 selects the first template. Every other index selects the second, including
            // -1 when nothing is selected. Either way, any text already in TBendName is
            // overwritten.
            if (tbendType.SelectedIndex == 0)
                TBendName.Text = "Тройник %%c<<Диаметр>>";
            else TBendName.Text = "Врезка %%c<<Диаметр>>";
        }
    }
}
