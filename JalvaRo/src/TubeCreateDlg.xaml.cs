/*
 * Code-behind for a WPF dialog that keeps no state besides bnd and sends each of its four event
 * handlers to the matching method of SplitWpfBindObject.
 */
using System.Windows;
using System.Windows.Controls;

using Wpf=System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
 public partial class TubeCreateDlg :Window {

  public SplitWpfBindObject bnd;

  public TubeCreateDlg()
  {
   InitializeComponent(); bnd=new SplitWpfBindObject(this);
  }

  /// <summary>
  /// Loaded is raised once the window is laid out, so bnd.OnLoaded runs after the constructor has
  /// created bnd.
  /// </summary>
  private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
  private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }

  private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
  private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
 }
}
