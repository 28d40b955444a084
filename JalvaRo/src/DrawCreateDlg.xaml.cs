/*
 * Code-behind for a window whose L- and I-prefixed rows of named controls can be trimmed to a
 * requested count. Its load, focus-loss, OK and Cancel events all go to the binder in bnd, which
 * the constructor builds after InitializeComponent so that it receives a window whose named
 * controls already exist.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo {
    public partial class DrawCreateDlg : Window {

        public SplitWpfBindObject bnd;

        /// <summary>
        /// Upper bound for row counts; the loops visit name suffixes up to maxRows - 1.
        /// </summary>
        private const int maxRows = 7;
        
        public DrawCreateDlg() {
            this.InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
        }

        public void setRowsL(int rows)
        {
            if (rows < 1 || rows >= maxRows) return;
            // Collapses suffixes rows to 6. For rows = 3, i runs from 4 to 7, so suffixes 3 to 6
            // are collapsed and 0 to 2 stay. Counts outside 1 to 6 change nothing, and no row is
            // ever made visible again.
            for (int i = rows + 1; i <= maxRows; i++)
            {
                string suffix = (i - 1).ToString();
                setCollapse(this.FindName("LPost" + suffix));
                setCollapse(this.FindName("LFamily" + suffix));
            }
        }

        public void setRowsI(int rows)
        {
            if (rows < 1 || rows >= maxRows) return;
            for (int i = rows + 1; i <= maxRows; i++)
            {
                string suffix = (i - 1).ToString();
                setCollapse(this.FindName("IPost" + suffix));
                setCollapse(this.FindName("IFamily" + suffix));
            }
        }
        
        /// <summary>
        /// FindName gives null for names it cannot resolve, and elements that are not Controls are
        /// skipped, so missing names cause no error.
        /// </summary>
        private void setCollapse(Object element)
        {
            if (element == null) return;
            if (element is Control)
                (element as Control).Visibility = System.Windows.Visibility.Collapsed;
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
    }
}
