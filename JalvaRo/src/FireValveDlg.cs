/*
 * Forwards the dialog's events to a SplitWpfBindObject: the window's load and lost focus, Insert
 * as the confirming action, Cancel, and three buttons that each call OnTempClose.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;
using System.Security.Permissions;

namespace JalvaRo
{
	/// <summary>
	/// Диалоговое окно FireValveDlg.xaml
	/// </summary>
	public partial class FireValveDlg : Window
	{
		public SplitWpfBindObject bnd;

		//========================================//

		public FireValveDlg()
		{
			InitializeComponent();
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

		////========================================//

		private void Insert_Click(object sender, RoutedEventArgs e)
		{
			// The Insert button takes the place of an OK button here and goes through the binder's
			// OnOk path.
			bnd.OnOk();
		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnCancel();
		}

		private void locatButton_Click(object sender, RoutedEventArgs e)
		{
			// locatButton, Delete and Table share OnTempClose, and the sender tells the binder
			// which of them was pressed.
			bnd.OnTempClose(sender);
		}

		private void Delete_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnTempClose(sender);
		}

		private void Table_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnTempClose(sender);
		}

	}
}
