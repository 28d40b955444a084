/*
 * Forwards the edit dialog's load, lost-focus, OK, Cancel and piketButton events to a
 * SplitWpfBindObject that the constructor creates right after the XAML controls.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;
using System.Security.Permissions;

namespace JalvaRo
{
	/// <summary>
	/// Диалоговое окно FireValveEditDlg.xaml
	/// </summary>
	public partial class FireValveEditDlg : Window
	{
		public SplitWpfBindObject bnd;

		//========================================//

		public FireValveEditDlg()
		{
			InitializeComponent();
			bnd = new SplitWpfBindObject(this);
		}

		//========================================//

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

		private void piketButton_Click(object sender, RoutedEventArgs e)
		{
			// Unlike OK and Cancel, this button passes itself as sender, so the binder knows the
			// source of OnTempClose.
			bnd.OnTempClose(sender);
		}

	}
}
