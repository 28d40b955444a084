/*
 * Code-behind for a WPF dialog whose behaviour lives in a WpfExt.SplitWpfBindObject built around
 * the window. Each handler below does nothing but forward its event to that object through the
 * public bnd field.
 */
namespace JalvaRo
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Markup;

  /// <summary>
  /// Interaction logic for NadzemGruntRetraceByCompensatorDlg.xaml
  /// </summary>
  public partial class NadzemGruntRetraceByCompensatorDlg : Window
  {
    public NadzemGruntRetraceByCompensatorDlg()
    {
      this.InitializeComponent();
      // bnd is assigned inside the constructor, after InitializeComponent, so it is already set
      // before Loaded or any click can reach the handlers.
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
      // The clicked control goes along as sender, the only handler here that passes its source.
      this.bnd.OnTempClose(sender);
    }

    #endregion

    public WpfExt.SplitWpfBindObject bnd;
  }
}
