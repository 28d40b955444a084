/*
 * Code-behind for a WPF dialog that hands its window events and OK/Cancel to a SplitWpfBindObject,
 * and routes many buttons to OnTempClose with the clicked control as argument. Two combo-box
 * selection handlers are gated by a flag that is set only after loading has finished.
 */
using System.Windows;
using System.Windows.Controls;

using Wpf=System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
 public partial class Tube3dEditDlg :Window {

  public SplitWpfBindObject bnd;
  /// <summary>
  /// Stays false until Window_Loaded has returned from bnd.OnLoaded; selection changes raised
  /// earlier, such as while the combo boxes are being filled, are not forwarded.
  /// </summary>
  bool fullLoad=false;

  public Tube3dEditDlg()
  {
   InitializeComponent(); bnd=new SplitWpfBindObject(this);
  }

  /// <summary>
  /// The flag is set after OnLoaded, not before, so selection changes raised inside OnLoaded itself
  /// are still ignored.
  /// </summary>
  private void Window_Loaded(object sender, RoutedEventArgs e) { bnd.OnLoaded(); fullLoad=true; }
  private void Window_LostFocus(object sender, RoutedEventArgs e) { bnd.OnLostFocus(e); }

  private void buttonOk_Click(object sender, RoutedEventArgs e) { bnd.OnOk(); }
  private void buttonCancel_Click(object sender, RoutedEventArgs e) { bnd.OnCancel(); }

  /// <summary>
  /// These button handlers share one body; the sender argument is the only thing that differs
  /// between them.
  /// </summary>
  private void prevang_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void nextang_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void insertang_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void delang_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void editang_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }

  private void type1_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void type2_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void type3_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }

  /// <summary>
  /// Unlike the click handlers, these call OnTempClose only when fullLoad is true.
  /// </summary>
  private void diametr_SelectionChanged(object sender, SelectionChangedEventArgs e) { if(fullLoad) bnd.OnTempClose(sender); }
  private void hotRadius_SelectionChanged(object sender, SelectionChangedEventArgs e) { if(fullLoad) bnd.OnTempClose(sender); }

  private void autorad_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }
  private void autoPlaneRad_Click(object sender, RoutedEventArgs e) { bnd.OnTempClose(sender); }

 }
}
