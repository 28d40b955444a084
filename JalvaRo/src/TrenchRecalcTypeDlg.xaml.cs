/*
 * Minimal dialog code-behind. After InitializeComponent it builds a SplitWpfBindObject over the
 * window and hands it the load and lost-focus events and the OK and Cancel clicks, with no button
 * wired to OnTempClose.
 */
using System.Windows;
using WpfExt;

namespace JalvaRo
{
   /// <summary>
   /// Interaction logic for TrenchRecalcTypeDlg.xaml
   /// </summary>
   public partial class TrenchRecalcTypeDlg : Window
   {
      public SplitWpfBindObject bnd;

      public TrenchRecalcTypeDlg()
      {
         InitializeComponent();
         //перехват управления кнопками
         bnd = new SplitWpfBindObject(this);
      }

      private void Window_Loaded(object sender, RoutedEventArgs e)
      {
         bnd.OnLoaded();
      }

      private void Window_LostFocus(object sender, RoutedEventArgs e)
      {
         // The RoutedEventArgs is passed on whole, so the helper receives the event's source
         // information.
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
