/*
 * Code-behind for a dialog window that hands its load, focus-loss, OK and Cancel events unchanged
 * to one WpfExt.SplitWpfBindObject built around the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;


using Exception = System.Exception;

namespace JalvaRo
{
  public partial class NnbSideMove : Window
  {
    public WpfExt.SplitWpfBindObject bnd;
    public NnbSideMove()
    {
      InitializeComponent();

      // Created only after InitializeComponent, so the window it receives already has its XAML
      // controls in place.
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
