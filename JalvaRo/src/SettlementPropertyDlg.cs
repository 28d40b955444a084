/*
 * Dialog code-behind that forwards load, focus-loss, OK, Cancel and six buttons to a
 * WpfExt.SplitWpfBindObject wrapping the window. The six buttons all call OnTempClose with their
 * sender. It also keeps a public flag that goes true whenever the near-piket text, the near-offset
 * text or the orient selection changes.
 */
namespace JalvaRo
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Markup;

  /// <summary>
  /// Interaction logic for SettlementPropertyDlg.xaml
  /// </summary>
  public partial class SettlementPropertyDlg : Window
  {
    public SettlementPropertyDlg()
    {
      this.InitializeComponent();
      // Set in the constructor after InitializeComponent, so bnd exists before the Loaded and
      // click handlers fire.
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
      // All six button handlers share this call; only the sender differs.
      this.bnd.OnTempClose(sender);
    }

    private void nameButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void RepublicButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void AreaButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void RegionButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void nearPiketButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void nearPiket_TextChanged(object sender, TextChangedEventArgs e)
    {
      // No comparison with the previous text is made, so any edit sets the flag, even one that
      // restores the original value.
      this.mngSettlementModNearPt = true;
    }

    private void nearOffset_TextChanged(object sender, TextChangedEventArgs e)
    {
      // Shares the flag with the piket field: a change to either one is enough to set it.
      this.mngSettlementModNearPt = true;
    }

    /// <summary>
    /// A selection change in the placement list sets the flag.
    /// </summary>
    private void orient_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      this.mngSettlementModNearPt = true;
    }
    #endregion

    public WpfExt.SplitWpfBindObject bnd;

    /// <summary>
    /// Флаг использования данных о нас.пункте из сводной таблицы
    /// </summary>
    public bool mngSettlementModNearPt;
  }
}
