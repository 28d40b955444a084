/*
 * A dialog that passes its load, lost-focus, OK, Cancel and settings-button events to a
 * SplitWpfBindObject created from the window. The only other work it does is setting one group
 * header after loading.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using WpfExt;

namespace JalvaRo
{
    public partial class MnpProjectSetDlg : Window
    {
        public SplitWpfBindObject bnd;

        public MnpProjectSetDlg()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the window's named elements already exist when
            // it is wrapped.
            bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            podvalGroup.Header = "Таблица \"подвал\"";
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            // Passes OriginalSource, the element that actually raised the routed click.
            bnd.OnTempClose(e.OriginalSource);
        }
    }
}
