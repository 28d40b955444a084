/*
 * Code-behind for a dialog window whose events all go to one WpfExt.SplitWpfBindObject built
 * around it, and locatButtonLt and locatButtonRt both go through the same call.
 */
using System;
using System.Windows;


using Exception = System.Exception;

namespace JalvaRo
{
  public partial class NnbEntryTicksDlg : Window
  {
    public WpfExt.SplitWpfBindObject bnd;

    public NnbEntryTicksDlg()
    {
      InitializeComponent();

      // Constructed after InitializeComponent, so the window given to it already holds its XAML
      // controls.
      bnd = new WpfExt.SplitWpfBindObject(this);
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      bnd.OnLoaded();
    }

    private void Window_LostFocus(object sender, RoutedEventArgs e)
    {
      bnd.OnLostFocus(e);
    }

    private void buttonOk_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnOk();
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnCancel();
    }

    private void locatButtonLt_Click(object sender, RoutedEventArgs e)
    {
      // Both locat buttons call OnTempClose, so the sender is the one value that separates them.
      bnd.OnTempClose(sender);
    }

    private void locatButtonRt_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnTempClose(sender);
    }
  }
}
