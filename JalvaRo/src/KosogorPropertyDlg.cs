/*
 * Forwards the property dialog's load, lost-focus, OK, Cancel and locatButton events to a
 * SplitWpfBindObject; no field is kept besides that public binder.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;
using System.Security.Permissions;

namespace JalvaRo
{
	/// <summary>
	/// Диалоговое окно KosogorPropertyDlg.xaml
	/// </summary>
	public partial class KosogorPropertyDlg : Window
	{
		public SplitWpfBindObject bnd;

		//========================================//

		public KosogorPropertyDlg()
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
			// locatButton hands itself to OnTempClose as sender, unlike OK and Cancel, whose calls
			// carry no argument.
			bnd.OnTempClose(sender);
		}

	}
}
