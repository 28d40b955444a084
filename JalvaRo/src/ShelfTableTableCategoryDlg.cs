/*
 * Dialog code-behind in which every handler forwards to a WpfExt.SplitWpfBindObject built for the
 * window.
 */
namespace JalvaRo
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Markup;

  /// <summary>
  /// Interaction logic for ShelfTableTableCategoryDlg.xaml
  /// </summary>
  public partial class ShelfTableTableCategoryDlg : Window
  {
    public ShelfTableTableCategoryDlg()
    {
      this.InitializeComponent();
      // Constructed after InitializeComponent, so bnd is set before the window can raise Loaded or
      // clicks.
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
      // Hands the pressed control to the bind object as sender, the only handler here to pass its
      // source.
      this.bnd.OnTempClose(sender);
    }

    #endregion

    public WpfExt.SplitWpfBindObject bnd;
  }
}
