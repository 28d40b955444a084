/*
 * Code-behind for a dialog window that sends all of its events to one WpfExt.SplitWpfBindObject
 * built around it, while prevang, nextang and MulChange all share a single call.
 */
using System;
using System.Windows;


using Exception = System.Exception;

namespace JalvaRo
{
  public partial class LMZPropertyDlg : Window
  {
    public WpfExt.SplitWpfBindObject bnd;

    public LMZPropertyDlg()
    {
      InitializeComponent();

      // Built after InitializeComponent, so the window handed over already has its XAML controls.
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

    private void prevang_Click(object sender, RoutedEventArgs e)
    {
      // All three extra buttons call OnTempClose with their sender, and the sender is the only
      // thing that tells them apart.
      bnd.OnTempClose(sender);
    }

    private void nextang_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnTempClose(sender);
    }

    private void MulChange_Click(object sender, RoutedEventArgs e)
    {
      bnd.OnTempClose(sender);
    }

  }
}
