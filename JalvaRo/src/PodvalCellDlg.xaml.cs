/*
 * Edits one element through a SplitWpfBindObject. That object receives the load, lost-focus, OK
 * and cancel events, and through OnTempClose it also gets the locate and delete clicks and a click
 * that checks auto. lockFields sets which picket inputs are enabled from the cell-type label and
 * the auto and full-length check boxes. It runs after loading and whenever those boxes change.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
  public partial class PodvalCellDlg : Window
  {
    public SplitWpfBindObject bnd;
    public PodvalCellDlg()
    {
      InitializeComponent();
      this.bnd = new SplitWpfBindObject(this);
    }
    /// <summary>
    /// For the type named by the fixed label text, only the first picket and the locate button
    /// apply, and only while auto is off. For any other type, both pickets and locate need auto and
    /// full length both off.
    /// </summary>
    private void lockFields()
    {
      bool isAuto = this.auto.IsChecked == true;
      bool isFullLen = this.fullLen.IsChecked == true;
      if (this.cellTypeText.Content.ToString() == "Точечный")
      {
        this.piket1.IsEnabled = this.piket1Label.IsEnabled = this.locatButton.IsEnabled = !isAuto;
        this.piket2.IsEnabled = this.piket2Label.IsEnabled = false;
        this.fullLen.IsEnabled = false;
      }
      else
      {
        this.piket1.IsEnabled = this.piket1Label.IsEnabled =
            this.piket2.IsEnabled = this.piket2Label.IsEnabled =
            this.locatButton.IsEnabled = !isAuto && !isFullLen;
        this.fullLen.IsEnabled = !isAuto;
      }
    }
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      this.bnd.OnLoaded();
      this.Title = "Элемент таблицы \"подвал\"";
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

    private void delbutton_Click(object sender, RoutedEventArgs e)
    {
      this.bnd.OnTempClose(sender);

    }

    private void auto_Click(object sender, RoutedEventArgs e)
    {
      if (this.auto.IsChecked == true) this.bnd.OnTempClose(sender);
      else lockFields();
    }

    private void fullLen_Click(object sender, RoutedEventArgs e)
    {
      lockFields();
    }
  }
}
