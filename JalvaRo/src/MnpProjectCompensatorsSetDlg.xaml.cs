/*
 * Compensator settings dialog that routes window events to a SplitWpfBindObject and can hide
 * unused numbered prompt/param row pairs. setRows hides rows by element name. fullLoad keeps the
 * selection handler silent until OnLoaded has finished, after which each selection change calls
 * OnTempClose with the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    public partial class MnpProjectCompensatorsSetDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        private const int maxRows = 13;
        private bool fullLoad = false;

        public MnpProjectCompensatorsSetDlg()
        {
            this.InitializeComponent();
            this.bnd = new WpfExt.SplitWpfBindObject(this);
        }

        public void setRows(int rows)
        {
            // Only values from 1 to 12 do anything; for example, rows = 5 collapses prompt6/param6
            // through prompt13/param13, while 13 or more leaves all rows visible.
            if (rows < 1 || rows >= MnpProjectCompensatorsSetDlg.maxRows) return;
            for (int i = rows + 1; i <= MnpProjectCompensatorsSetDlg.maxRows; i++)
            {
                string n = i.ToString();
                this.setCollapse(this.FindName("prompt" + n));
                this.setCollapse(this.FindName("param" + n));
            }
        }

        private void setCollapse(Object element)
        {
            if (element == null) return;
            // Names that are not found, or that are not Controls, are skipped silently.
            if (element is Control) ((Control)element).Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.bnd.OnLoaded();
            this.fullLoad = true; 
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            this.bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            this.bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.bnd.OnCancel();
        }

        private void type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised before Window_Loaded sets fullLoad are ignored.
            if (this.fullLoad) this.bnd.OnTempClose(sender);
        }
    }
}
