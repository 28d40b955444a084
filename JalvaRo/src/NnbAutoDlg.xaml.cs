/*
 * Code-behind for a dialog window that routes every event to one WpfExt.SplitWpfBindObject built
 * around the window, and the locatButtonLt and locatButtonRt handlers share a single call.
 */
using System;
using System.Windows;


using Exception = System.Exception;

namespace JalvaRo
{
  public partial class NnbAutoDlg : Window
  {
    public WpfExt.SplitWpfBindObject bnd;

    public NnbAutoDlg()
    {
      InitializeComponent();

      // Created after InitializeComponent, so the window it wraps already has its controls.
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
      // Both locat handlers call OnTempClose, so only the sender passed along tells the two
      // buttons apart.
      bnd.OnTempClose(sender);
    }

    private void locatButtonRt_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnTempClose(sender);
    }
  }
}
