/*
 * Hosts a titled WPF window whose Loaded, LostFocus, OK and Cancel events are each forwarded to
 * one bind object built in the constructor, and lets callers switch the main panel to a horizontal
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
     public partial class DrabevikDynamicWindowsBaseDlg : Window
     {
         /// <summary>
         /// Created right after InitializeComponent, so it is handed the window with its named
         /// controls already built.
         /// </summary>
         public  WpfExt.SplitWpfBindObject bnd;

         public DrabevikDynamicWindowsBaseDlg(string title)
         {
             InitializeComponent();
             bnd = new WpfExt.SplitWpfBindObject(this);
             Title = title;
         }

         public void SetHorizontal()
         {
             DynamicWindowsMainPanel.Orientation = Orientation.Horizontal;
         }

         private void Window_Loaded(object sender, RoutedEventArgs e)
         {
             this.bnd.OnLoaded();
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
