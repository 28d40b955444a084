/*
 * Code-behind for a dialog window that forwards its events to one WpfExt.SplitWpfBindObject built
 * around the window, and three buttons (locatButtonLt, locatButtonRt, buttonSelectLine) share one
 * call.
 */
using System;
using System.Windows;


using Exception = System.Exception;

namespace JalvaRo
{
  public partial class NnbLmzDlg : Window
  {
    public WpfExt.SplitWpfBindObject bnd;

    public NnbLmzDlg()
    {
      InitializeComponent();

      // Built after InitializeComponent, so the window passed in already contains its XAML-defined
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
      // This handler and the two below all call OnTempClose with their sender, and the sender is
      // the only thing that tells the three buttons apart.
      bnd.OnTempClose(sender);
    }

    private void locatButtonRt_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnTempClose(sender);
    }

    private void buttonSelectLine_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnTempClose(sender);
    }
  }
}
