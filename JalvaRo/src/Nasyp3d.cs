/*
 * Code-behind for a dialog that forwards every event to a WpfExt.SplitWpfBindObject wrapping the
 * window. Apart from Loaded, LostFocus, OK and Cancel, five buttons all end in the same
 * OnTempClose call, so the sender they pass is the only thing that tells them apart.
 */
namespace JalvaRo
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Markup;

  /// <summary>
  /// Interaction logic for Nasyp3dEditDlg.xaml
  /// </summary>
  public partial class Nasyp3d : Window
  {
    public Nasyp3d()
    {
      this.InitializeComponent();
      // Assigned after InitializeComponent and before the constructor returns, so every handler
      // can rely on bnd being set.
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

    /// <summary>
    /// This and the four handlers after it are identical apart from the control arriving as sender.
    /// </summary>
    private void inputDomButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void locatButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void DgmSet_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void calculate_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void shoSection_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    #endregion

    public WpfExt.SplitWpfBindObject bnd;
  }
}
