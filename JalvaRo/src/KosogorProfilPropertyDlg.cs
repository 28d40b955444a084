/*
 * Forwards the property dialog's load, lost-focus, OK, Cancel and locatButton events to a
 * SplitWpfBindObject, created in the constructor once InitializeComponent has built the controls.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;
using System.Security.Permissions;

namespace JalvaRo
{
	/// <summary>
	/// Диалоговое окно KosogorProfilPropertyDlg.xaml
	/// </summary>
	public partial class KosogorProfilPropertyDlg : Window
	{
		public SplitWpfBindObject bnd;

		//========================================//

		public KosogorProfilPropertyDlg()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the named controls already exist when the binder
			// receives the window.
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
			// The button is handed on as sender, giving OnTempClose its source.
			bnd.OnTempClose(sender);
		}

	}
}
