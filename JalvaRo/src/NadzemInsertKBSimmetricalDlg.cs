/*
 * Window code-behind that leaves all handling to a WpfExt.SplitWpfBindObject wrapping the window.
 * Loaded, LostFocus, OK, Cancel and the locat button each map to one call on bnd.
 */
namespace JalvaRo
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Markup;

  /// <summary>
  /// Interaction logic for NadzemInsertKBSimmetricalDlg.xaml
  /// </summary>
  public partial class NadzemInsertKBSimmetricalDlg : Window
  {
    public NadzemInsertKBSimmetricalDlg()
    {
      this.InitializeComponent();
      // Built after InitializeComponent in the constructor, so it exists before any of the
      // handlers below can run.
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
      // Unlike OK and Cancel, this call carries the clicked control as sender.
      this.bnd.OnTempClose(sender);
    }

    #endregion

    public WpfExt.SplitWpfBindObject bnd;
  }
}
