/*
 * A settings panel that wraps itself in a SplitWpfControlBindObject for IBindEnabler and, on load,
 * enables NadzemGroup only when SettingDialog.isNadzem is true.
 */
namespace JalvaRo {
  using System.Windows;
  using System.Windows.Controls;
  using WpfExt;

  /// <summary>
  /// Логика взаимодействия для PodvalAddAltSetControl.xaml
  /// </summary>
  public partial class PodvalAddAltSetControl : UserControl, IBindEnabler {
    public SplitWpfControlBindObject bndc;
    public PodvalAddAltSetControl() {
      InitializeComponent();
      bndc = new SplitWpfControlBindObject(this);
    }
    SplitWpfControlBindObject IBindEnabler.getBindObject() {
      return bndc;
    }

    /// <summary>
    /// The flag is read only when Loaded fires, so a later change to it shows up only after the
    /// control loads again.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e) {
      this.NadzemGroup.IsEnabled =
        SettingDialog.isNadzem;
    }
  }
}
