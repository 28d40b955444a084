/*
 * Angle-entry window whose load, focus-loss, OK and Cancel events are all forwarded to a
 * SplitWpfBindObject, with the caller's prompt text shown in a label.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo {
/// <summary>
/// Interaction logic for AngleInputDlg.xaml
/// </summary>
public partial class AngleInput : Window {
    public WpfExt.SplitWpfBindObject bnd;
    public AngleInput(string message) {
        InitializeComponent();
        bnd = new WpfExt.SplitWpfBindObject(this);
        // Set after InitializeComponent, which is what creates angleLabel from the markup.
        angleLabel.Content = message;
    }
    private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
    private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }
    private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
    private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
}
}
