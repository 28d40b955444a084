/*
 * Dialog code-behind that hands every event to a SplitWpfBindObject built right after
 * InitializeComponent. Load, focus loss, OK and Cancel each call their own binder method, while
 * five selection and point buttons all go to OnTempClose.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo {
public partial class AngSchemaDialog : Window {
    public WpfExt.SplitWpfBindObject bnd;
    public AngSchemaDialog() {
        InitializeComponent();
        bnd = new WpfExt.SplitWpfBindObject(this);
    }
    void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
    void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }
    void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
    void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
    /// <summary>
    /// Each of these five handlers passes its own button as sender, so the single OnTempClose call
    /// serves all of them.
    /// </summary>
    void selectAngleButton_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
    void instancePtsButton_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
    void selectClearButton_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
    void selectButton_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
    void insertPtButton_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
}
}
