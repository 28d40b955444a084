/*
 * Dialog code-behind that creates a WpfExt.SplitWpfBindObject for the window and forwards load,
 * focus-loss, OK, Cancel and the locat button to it, keeping no state of its own besides that
 * object.
 */
namespace JalvaRo
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Markup;
  using WpfExt;

  /// <summary>
  /// Interaction logic for NadzemInsertKBDlg.xaml
  /// </summary>
  public partial class NadzemInsertKBDlg : Window
  {
    public NadzemInsertKBDlg()
    {
      this.InitializeComponent();
      // Created only after InitializeComponent, so the handlers find bnd non-null once the window
      // can raise events.
      this.bnd = new WpfExt.SplitWpfBindObject(this);
    }

    #region Event handling

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      this.bnd.OnLoaded();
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

    private void locatButton_Click(object sender, RoutedEventArgs e)
    {
      // Passes sender through so the bind object receives the button that was pressed.
      this.bnd.OnTempClose(sender);
    }

    #endregion

    public WpfExt.SplitWpfBindObject bnd;
  }
}
