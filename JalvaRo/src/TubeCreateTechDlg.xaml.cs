/*
 * Code-behind for a WPF dialog: InitializeComponent builds the XAML controls, then bnd wraps the
 * window and receives the loaded, lost-focus, OK and Cancel events.
 */
using System.Windows;
using System.Windows.Controls;

using Wpf=System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
 public partial class TubeCreateTechDlg :Window {

  public SplitWpfBindObject bnd;

  public TubeCreateTechDlg()
  {
   InitializeComponent(); bnd=new SplitWpfBindObject(this);
  }

  private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
  /// <summary>
  /// The routed event arguments are passed on whole rather than only the sender.
  /// </summary>
  private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }

  private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
  private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }
 }
}
