/*
 * Creates a new element through a SplitWpfBindObject, which receives the load, lost-focus, OK,
 * cancel and locate events. lockFields switches the inputs whenever the type or the full-length
 * choice changes.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
  public partial class PodvalNewCellDlg : Window
  {
    public SplitWpfBindObject bnd;
    public PodvalNewCellDlg()
    {
      InitializeComponent();
      this.bnd = new SplitWpfBindObject(this);
    }
    /// <summary>
    /// With type4 checked, only the first picket and locate apply, and full length is disabled. For
    /// the other types, both pickets and locate stay enabled unless full length is checked.
    /// Window_Loaded calls this after bnd.OnLoaded, so it reads the states that call leaves.
    /// </summary>
    private void lockFields()
    {
      if (this.type4.IsChecked == true)
      {
        this.piket1.IsEnabled = this.piket1Label.IsEnabled = true;
        this.piket2.IsEnabled = this.piket2Label.IsEnabled = false;
        this.locatButton.IsEnabled = true;
        this.fullLen.IsEnabled = false;
      }
      else
      {
        this.piket1.IsEnabled = this.piket1Label.IsEnabled = this.piket2.IsEnabled = this.piket2Label.IsEnabled = this.locatButton.IsEnabled = !(this.fullLen.IsChecked == true);
        this.fullLen.IsEnabled = true;
      }
    }
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      this.bnd.OnLoaded();
      this.Title = "Новый элемент таблицы \"подвал\"";
      lockFields();
    }

    private void Window_LostFocus(object sender, RoutedEventArgs e)
    {
      this.bnd.OnLostFocus(e);
    }

    private void buttonOk_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnOk();
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnCancel();
    }

    private void locatButton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);
    }

    private void fullLen_Click(object sender, RoutedEventArgs e)
    {
      lockFields();
    }

    private void type_Click(object sender, RoutedEventArgs e)
    {
      lockFields();
    }
  }
}
