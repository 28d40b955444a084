/*
 * Forwards the window's events and button clicks to a SplitWpfBindObject, except the shoWyn
 * toggle, whose handler fills vynText with the default text passed to the constructor or clears
 * it.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;
using System.Security.Permissions;

namespace JalvaRo
{
	/// <summary>
	/// Диалоговое окно CautionSignGroupDlg.xaml
	/// </summary>
	public partial class CautionSignGroupDlg : Window
	{
		private string defVynTxt = "";
		public SplitWpfBindObject bnd;

		//========================================//

		public CautionSignGroupDlg(string DefVynTxt)
		{
			this.defVynTxt = DefVynTxt;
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
			// Four buttons share OnTempClose, so the sender is all that tells the binder which one
			// was pressed.
			bnd.OnTempClose(sender);
		}

		private void buttonAdd_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnTempClose(sender);
		}

		private void buttonDel_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnTempClose(sender);
		}

		private void buttonEdit_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnTempClose(sender);
		}

		private void shoWyn_Click(object sender, RoutedEventArgs e)
		{
			// IsChecked is a nullable bool, so an indeterminate state, like unchecked, clears the
			// text.
			if (shoWyn.IsChecked == true) 
				vynText.Text = defVynTxt; 
			else 
				vynText.Text = "";
		}

	}
}
