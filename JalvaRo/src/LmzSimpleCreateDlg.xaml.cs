/*
 * Code-behind for a dialog window that forwards its load, focus-loss, OK and Cancel events
 * unchanged to one WpfExt.SplitWpfBindObject that wraps the window.
 */
using System;
using System.Windows;


using Exception = System.Exception;

namespace JalvaRo
{
  public partial class LmzSimpleCreateDlg : Window
  {
    public WpfExt.SplitWpfBindObject bnd;
    public LmzSimpleCreateDlg()
    {
      InitializeComponent();

      // Made after InitializeComponent, so the window passed in already carries its XAML-defined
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

  }
}
