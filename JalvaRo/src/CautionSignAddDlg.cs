/*
 * Window whose load, focus-loss, OK and Cancel handlers only forward to a SplitWpfBindObject,
 * created once InitializeComponent has built the controls.
 */
using System.Windows;

namespace JalvaRo {
public partial class CautionSignAddDlg : Window {
    public WpfExt.SplitWpfBindObject bnd;
    public CautionSignAddDlg() {
        InitializeComponent();
        bnd = new WpfExt.SplitWpfBindObject(this);
    }
    private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
    private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }
    private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
    private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
}
}
