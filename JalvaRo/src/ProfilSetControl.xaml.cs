/*
 * A profile settings panel that, on load, enables two inputs from SettingDialog's PlanExist and
 * GruntExist flags and restores the expander's open state from a static field.
 */
namespace JalvaRo {
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Interop;

  using JalvaRo;
  using WpfExt;

  /// <summary>
  /// Логика взаимодействия для ProfilSetControl.xaml
  /// </summary>
  public partial class ProfilSetControl : UserControl, IBindEnabler {
    public SplitWpfControlBindObject bndc;
    public ProfilSetControl() {
      InitializeComponent();
      bndc = new SplitWpfControlBindObject(this);
    }
    SplitWpfControlBindObject IBindEnabler.getBindObject() {
      return bndc;
    }

    void UserControl_Loaded(object sender, RoutedEventArgs e) {
      shotextpiket.IsEnabled = SettingDialog.PlanExist;
      shotextdeep.IsEnabled = SettingDialog.GruntExist;

      if (isExpand) {
        this.expanderCtrl.IsExpanded = true;
      }
    }
    /// <summary>
    /// Because the field is static, all instances share it and it outlives each one, so a panel
    /// that loads again reopens its expander if it was last left expanded.
    /// </summary>
    static bool isExpand = false;
    private void expanderCtrl_Expanded(object sender, RoutedEventArgs e) {
      isExpand = true;
    }

    private void expanderCtrl_Collapsed(object sender, RoutedEventArgs e) {
      isExpand = false;
    }
  }
}
