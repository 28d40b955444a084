/*
 * Code-behind for a dialog that combines a list of object names with a SplitWpfBindObject. Callers
 * fill the list with AddObject, then read or set the selection by index with curObject and
 * setCurObject. The window forwards load, lost focus, OK and Cancel to bnd. Selection changes go
 * to bnd.OnTempClose, but only after Window_Loaded has run bnd.OnLoaded and set fullLoad.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
	public partial class TechPlaneZoneDlg : Window
	{
		public TechPlaneZoneDlg()
		{
			InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
		}
        //=============================================================================
        public SplitWpfBindObject bnd;
        //=============================================================================
        private const int ObjectListMaxWidth = 240;
        //=============================================================================
        private bool fullLoad = false;
        //=============================================================================
        public void AddObject(string objectName)
        {
            // Each name becomes a Grid holding a read-only, wrapping TextBox of fixed width that
            // cannot take keyboard focus, so a long name wraps onto extra lines instead of
            // widening the list. Item index follows call order: the third AddObject call becomes
            // index 2.
            Grid gridPanel = new Grid();
            TextBox textBox = new TextBox();
            textBox.Margin = new Thickness(3.0);
            textBox.Padding = new Thickness(3.0);
            textBox.Text = objectName;
            textBox.IsReadOnly = true;
            textBox.TextWrapping = TextWrapping.Wrap;
            textBox.Width = ObjectListMaxWidth;
            textBox.Opacity = 0.8;
            textBox.Focusable = false;
            gridPanel.Children.Add(textBox);
            ObjectlistBox.Items.Add(gridPanel);
        }
        //============================================================================
        public int curObject()
        {
            // Returns -1 when nothing is selected, as ListBox.SelectedIndex does.
            return ObjectlistBox.SelectedIndex;
        }
        //============================================================================
        public void setCurObject(int index)
        {
            // After load, changing the index here raises SelectionChanged and so reaches
            // bnd.OnTempClose; before load, the handler ignores it.
            ObjectlistBox.SelectedIndex = index;
        }
        //============================================================================
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            fullLoad = true;
        }
        //===========================================================================
        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }
        //===========================================================================
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        //===========================================================================
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }
        //===========================================================================
        private void ObjectlistBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (fullLoad)
                bnd.OnTempClose(sender);
        }
        //=============================================================================
	}
}
