/*
 * Builds the XAML content and wraps this control in a SplitWpfControlBindObject, which
 * IBindEnabler callers receive.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
  /// <summary>
  /// Логика взаимодействия для ShelfSetControl.xaml
  /// </summary>
  public partial class ShelfSetControl : UserControl, IBindEnabler
  {
    public SplitWpfControlBindObject bndc;
    SplitWpfControlBindObject IBindEnabler.getBindObject()
    {
      return bndc;
    }

    public ShelfSetControl()
    {
      InitializeComponent();
      // Created after InitializeComponent, so the control it receives already holds its XAML
      // content.
      bndc = new SplitWpfControlBindObject(this);
    }
  }
}
