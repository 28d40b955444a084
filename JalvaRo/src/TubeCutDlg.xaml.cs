/*
 * Code-behind for a WPF dialog that hands its window events to a SplitWpfBindObject; besides OK
 * and Cancel it has a transform button that calls OnTempClose with the button as argument.
 */
using System.Windows;
using System.Windows.Controls;

using Wpf=System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
 public partial class TubeCutDlg :Window {

  public SplitWpfBindObject bnd;

  public TubeCutDlg()
  {
   InitializeComponent(); bnd=new SplitWpfBindObject(this);
  }

  private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
  private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }

  private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
  /// <summary>
  /// Unlike OK and Cancel, this handler passes the sender, so the helper receives which control was
  /// clicked.
  /// </summary>
  private void transform_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
 }
}
