/*
 * Forwards the dialog's load, lost-focus, OK, Cancel and locatButton events to a
 * SplitWpfBindObject, and keeps no field besides that binder.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;
using System.Security.Permissions;

namespace JalvaRo
{
	/// <summary>
	/// Диалоговое окно CautionSignPiketsDlg.xaml
	/// </summary>
	public partial class CautionSignPiketsDlg : Window
	{
		public SplitWpfBindObject bnd;

		//========================================//

		public CautionSignPiketsDlg()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the named controls already exist when the binder
			// receives the window; the field is public, so code outside the window can reach the
			// same binder.
			bnd = new SplitWpfBindObject(this);
		}

		////========================================//

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			bnd.OnLoaded();
		}

		private void Window_LostFocus(object sender, RoutedEventArgs e)
		{
			bnd.OnLostFocus(e);
		}

		//========================================//

		private void buttonOk_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnOk();
		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnCancel();
		}

		private void locatButton_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnTempClose(sender);
		}

	}
}
