/*
 * Enables or disables two input zones according to which Type3D option is checked, rechecking on
 * load and on each Checked event.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
  /// <summary>
  /// Логика взаимодействия для Show3DSetControl.xaml
  /// </summary>
  public partial class Show3DSetControl : UserControl, IBindEnabler
  {
    public SplitWpfControlBindObject bndc;
    SplitWpfControlBindObject IBindEnabler.getBindObject()
    {
      return bndc;
    }

    private void disableUpdate()
    {
      // IsChecked is nullable, so an unset button counts as unchecked for zoneWidth but leaves
      // zoneFaces enabled; for example, checking Type3D_2 disables both zones.
      zoneWidth.IsEnabled = Type3D_1.IsChecked == true || Type3D_3.IsChecked == true;
      zoneFaces.IsEnabled = Type3D_2.IsChecked != true;
    }

    public Show3DSetControl()
    {
      InitializeComponent();
      bndc = new SplitWpfControlBindObject(this);
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      disableUpdate();
    }

    private void Type3D_Checked(object sender, RoutedEventArgs e)
    {
      disableUpdate();
    }
  }
}
