/*
 * A settings panel for the Podval table that enables or shows its inputs according to two
 * selections and a static flag. precLockUpdate runs on Loaded and on each PodvalPlus change, and
 * each time recomputes enablement from scratch. A PodvalPlanType change switches between two sets
 * of plan inputs by Visibility.
 */
namespace JalvaRo {
  using System.Windows;
  using System.Windows.Controls;
  using WpfExt;

  /// <summary>
  /// Логика взаимодействия для PodvalSetControl.xaml
  /// </summary>
  public partial class PodvalSetControl : UserControl, IBindEnabler {
    public SplitWpfControlBindObject bndc;
    public PodvalSetControl() {
      InitializeComponent();
      bndc = new SplitWpfControlBindObject(this);
    }

    SplitWpfControlBindObject IBindEnabler.getBindObject() {
      return bndc;
    }
    void precLockUpdate() {
      var isNdz = SettingDialog.isNadzem;
      // At index 0 of PodvalPlus, Plus and PlusNdz are disabled; at any later index Plus is
      // enabled, and PlusNdz is enabled only if isNadzem is also true.
      var isnotPlusCommon = this.PodvalPlus.SelectedIndex > 0;
      this.BottmNdz.IsEnabled = isNdz;
      this.GruntNdz.IsEnabled = isNdz;
      this.Dist2Ndz.IsEnabled = isNdz;
      this.Dist3Ndz.IsEnabled = isNdz;
      this.Plus.IsEnabled = isnotPlusCommon;
      this.PlusNdz.IsEnabled = isnotPlusCommon && isNdz;
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e) {
      this.MainGroupBox.Header = "Таблица \"Подвал\"";
      this.precLockUpdate();
    }

    private void PodvalPlus_SelectionChanged(object sender, SelectionChangedEventArgs e) {
      this.precLockUpdate();
    }

    private void PodvalPlanType_SelectionChanged(object sender, SelectionChangedEventArgs e) {
      // At index 0 the standard plan fields are shown and PlanMinRumb is collapsed; at any other
      // index it is the reverse, so exactly one of the two sets is visible.
      var isStd = this.PodvalPlanType.SelectedIndex == 0;
      var otherVis = isStd ? Visibility.Collapsed : Visibility.Visible;
      var stdVis = isStd ? Visibility.Visible : Visibility.Collapsed;

      this.PlanMinRumb.Visibility =
        this.PlanMinRumbLabel.Visibility = otherVis;

      this.PlanHpov.Visibility =
        this.PlanHpovLabel.Visibility =
        this.PlanHgr.Visibility =
        this.PlanHgrLabel.Visibility =
        this.KmMarkGroup.Visibility =
        this.SimpAng.Visibility =
        this.PodvalPlanEndLenTrim.Visibility =
        this.DomerCalcGroup.Visibility = stdVis;
    }
  }
}
