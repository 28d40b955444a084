/*
 * Code-behind for a WPF dialog window that holds no logic of its own: each window event and button
 * click is handed on to one SplitWpfBindObject created around the window.
 */
using System.Windows;
using System.Windows.Controls;

using Wpf=System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
 public partial class TrenchTableTableCategoryAndDeepDlg :Window {

  /// <summary>
  /// Assigned in the constructor right after InitializeComponent, so it is built for a window whose
  /// XAML controls already exist.
  /// </summary>
  public SplitWpfBindObject bnd; 

  public TrenchTableTableCategoryAndDeepDlg()
  {
   InitializeComponent(); bnd=new SplitWpfBindObject(this);
  }

  private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); }
  private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }

  private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
  private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }

  /// <summary>
  /// The clicked control is passed as sender, so the helper receives which button was pressed.
  /// </summary>
  private void locatButton_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
 }

}
