/*
 * A settings panel with no logic beyond its XAML: it wraps itself in a SplitWpfControlBindObject
 * and returns that object through the explicit IBindEnabler method.
 */
namespace JalvaRo {
  using System.Windows;
  using System.Windows.Controls;
  using WpfExt;

  /// <summary>
  /// Логика взаимодействия для PodvalAddCommonSetControl.xaml
  /// </summary>
  public partial class PodvalAddCommonSetControl : UserControl, IBindEnabler {
    public SplitWpfControlBindObject bndc;
    public PodvalAddCommonSetControl() {
      InitializeComponent();
      bndc = new SplitWpfControlBindObject(this);
    }
    SplitWpfControlBindObject IBindEnabler.getBindObject() {
      return bndc;
    }
  }
}
