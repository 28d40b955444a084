/*
 * Code-behind for a WPF dialog whose loaded, lost-focus, OK and Cancel events are all passed
 * straight to a SplitWpfBindObject built in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

using Wpf=System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
 public partial class TubeAlighDlg :Window {

  public SplitWpfBindObject bnd;

  /// <summary>
  /// bnd is created after InitializeComponent, so the window's controls exist when it is
  /// constructed.
  /// </summary>
  public TubeAlighDlg()
  {
   InitializeComponent(); bnd=new SplitWpfBindObject(this);
  }

  private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
  private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }

  private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
  private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
 }
}
