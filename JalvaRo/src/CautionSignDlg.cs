/*
 * Dialog forwarding its standard events to a SplitWpfBindObject, plus a checkbox that fills
 * vynText with the default text given to the constructor.
 */
using System.Windows;

namespace JalvaRo {
public partial class CautionSignDlg : Window {
    public WpfExt.SplitWpfBindObject bnd;
    string defVynTxt = "";
    public CautionSignDlg(string DefVynTxt) {
        defVynTxt = DefVynTxt;
        InitializeComponent();
        bnd = new WpfExt.SplitWpfBindObject(this);
    }
    private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
    private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }
    private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
    private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
    private void piketButton_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
    private void shoWyn_Click(object sender, RoutedEventArgs e) {
        // IsChecked is nullable, so only an explicit true restores the stored text; unchecked or
        // indeterminate empties the box.
        if(shoWyn.IsChecked == true) vynText.Text = defVynTxt;
        else vynText.Text = "";
    }
}
}
