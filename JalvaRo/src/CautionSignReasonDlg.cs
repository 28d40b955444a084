/*
 * Forwards the dialog's load, lost-focus, OK and Cancel events to a SplitWpfBindObject, which the
 * constructor creates once the XAML controls are built; no other field is kept.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;
using System.Security.Permissions;

namespace JalvaRo
{
	/// <summary>
	/// Диалоговое окно CautionSignReasonDlg.xaml
	/// </summary>
	public partial class CautionSignReasonDlg : Window
	{
		public SplitWpfBindObject bnd;

		//========================================//

		public CautionSignReasonDlg()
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
			// The routed event args go on unchanged, so the binder sees the same event data the
			// window received.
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

	}
}
