/*
 * Binds a list of BindField objects to controls in a WPF window, builds extra controls at run time
 * inside a panel named DynamicWindowsMainPanel, and closes the window with a status string. Fields
 * are registered through Add or the AddDynamic methods. OnLoaded then copies values into the
 * controls, and OnLostFocus checks the control that lost focus. OnOk, OnTempClose and dynamic
 * buttons close through CheckStoreClose, which checks every field before any is stored. OnCancel
 * closes without storing fields, and every close path records its status through closeStatusBind.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WpfExt
{
    public class SplitWpfBindObject
    {
        /// <summary>
        /// Window whose name scope is searched for the dynamic main panel; it is also passed to
        /// each field's fieldInit and closed by the close paths.
        /// </summary>
        private Window m_window = null;
        /// <summary>
        /// Registered fields; list order is the order in which values are pushed, checked and
        /// stored.
        /// </summary>
        List<BindField> bindFields = new List<BindField>();
        /// <summary>
        /// Receives the close status text and is stored on every close path; AddCloseStatus
        /// replaces this default instance.
        /// </summary>
        private BindCloseStatusRaw closeStatusBind = new BindCloseStatusRaw();

        public SplitWpfBindObject(Window win)
        {
            m_window = win;
        }
        public void AddCloseStatus(BindCloseStatusRaw CloseStatusBind)
        {
            this.closeStatusBind = CloseStatusBind;
        }

        /// <summary>
        /// Only fields whose fieldInit with the window returns Utils.ecNorm are kept; any other
        /// result drops the field without a message.
        /// </summary>
        public void Add(BindField bind)
        {
            if (bind == null) return;
            if (bind.fieldInit(m_window) == Utils.ecNorm)
            {
                bindFields.Add(bind);
            }
        }

        /// <summary>
        /// Takes the field's control as is, without fieldInit, registers the field and places the
        /// control; parentGroupHeader is matched against element names by getPanel, so an empty
        /// value puts the control into the main panel itself.
        /// </summary>
        public void AddDynamic(BindField field, string parentGroupHeader)
        {
            if (field == null || m_window == null)
            {
                Utils.ErrorMessage("AddDynamic: field==null");
                return;
            }
            UIElement element = field.getControlPtr() as UIElement;
            if (element == null)
            {
                Utils.ErrorMessage("AddDynamic: element==null");
                return;
            }
            bindFields.Add(field);
            AddDynamicRaw(element, parentGroupHeader);
        }
        /// <summary>
        /// Appends a GroupBox named groupName whose content is a new StackPanel; getPanel later
        /// returns that StackPanel for the same name, so the dynamic add methods can fill the
        /// group. The header is only displayed text.
        /// </summary>
        public void AddDynamicGroup(string groupName, string groupHeader)
        {
            if (string.IsNullOrEmpty(groupName)) return;
            Object main = m_window.FindName("DynamicWindowsMainPanel");
            if (main == null)
            {
                Utils.ErrorMessage("AddDynamicGroup: FindName Panel err");
                return;
            }

            Panel panel = main as Panel;
            if (panel == null)
            {
                Utils.ErrorMessage("AddDynamicGroup: panel==null");
                return;
            }

            panel.Margin = new Thickness(0);
            StackPanel stackpanel = new StackPanel();
            if (stackpanel == null) return;

            System.Windows.Controls.GroupBox group = new System.Windows.Controls.GroupBox();
            if (group == null) return;
            group.Name = groupName;
            group.Header = groupHeader;
            group.Content = stackpanel;
            panel.Children.Add(group);
        }
        /// <summary>
        /// Appends a named StackPanel with a 3-unit margin directly to the main panel, vertical
        /// unless horiz is true; getPanel returns it by name.
        /// </summary>
        public void AddDynamicStack(string stackName, bool horiz)
        {
            if (string.IsNullOrEmpty(stackName)) return;
            Object main = m_window.FindName("DynamicWindowsMainPanel");
            if (main == null)
            {
                Utils.ErrorMessage("AddDynamicStack: FindName Panel err");
                return;
            }

            Panel panel = main as Panel;
            if (panel == null)
            {
                Utils.ErrorMessage("AddDynamicStack: panel==null");
                return;
            }

            panel.Margin = new Thickness(0);
            StackPanel stackpanel = new StackPanel();
            if (stackpanel == null) return;
            stackpanel.Margin = new Thickness(3);
            stackpanel.Name = stackName;
            if (horiz) stackpanel.Orientation = Orientation.Horizontal;
            panel.Children.Add(stackpanel);
        }
        /// <summary>
        /// Resolves where dynamic controls go: an empty name gives the main panel, otherwise the
        /// first direct child with that Name, either a StackPanel itself or the StackPanel inside a
        /// GroupBox. Children of other types with that name are passed over and nested children are
        /// not searched; any failure shows an error and returns null.
        /// </summary>
        private Panel getPanel(string panelName)
        {
            if (m_window == null)
            {
                Utils.ErrorMessage("getPanel:");
                return null;
            }
            Object main = m_window.FindName("DynamicWindowsMainPanel");
            if (main == null)
            {
                Utils.ErrorMessage("getPanel: FindName Panel err");
                return null;
            }
            Panel mainPanel = main as Panel;
            if (mainPanel == null)
            {
                Utils.ErrorMessage("getPanel: mainPanel==null");
                return null;
            }
            // No children name
            if (string.IsNullOrEmpty(panelName)) return mainPanel;

            int count = mainPanel.Children.Count;
            if (count < 1)
            {
                Utils.ErrorMessage("getPanel: groupErr 1");
                return null;
            }
            for (int ind = 0; ind < count; ind++)
            {
                FrameworkElement element = mainPanel.Children[ind] as FrameworkElement;
                if (element == null) continue;
                if (element.Name != panelName) continue;
                // Find name
                if (element is StackPanel)
                {
                    return element as Panel;
                }
                GroupBox group = element as GroupBox;
                if (group != null)
                {
                    // dynamic group name
                    StackPanel stackpanel = group.Content as StackPanel;
                    if (stackpanel == null)
                    {
                        Utils.ErrorMessage("getPanel: groupErr 2");
                        return null;
                    }
                    return stackpanel;
                }
            }
            Utils.ErrorMessage("getPanel " + panelName + "");
            return null;
        }
        /// <summary>
        /// Lays out a labelled input as one row of a TextBoxColumn inside the named panel. Only
        /// double, integer, dynamic-list and layer field types are accepted; any other type gets an
        /// error and is not registered.
        /// </summary>
        public void AddDynamicInBoxColumn(BindField field, string groupName, string title)
        {
            if (field == null || m_window == null)
            {
                Utils.ErrorMessage("AddDynamicTextBox: field==null");
                return;
            }
            if ((!(field is BindDoubleRaw)) && (!(field is BindIntegerRaw)) && (!(field is BindDynamicListRaw)) && (!(field is BindLayerRaw)))
            {
                Utils.ErrorMessage("AddDynamicTextBox: uncorrect field type!");
                return;
            }

            UIElement element = field.getControlPtr() as UIElement;
            if (element == null)
            {
                Utils.ErrorMessage("AddDynamicTextBox: element==null");
                return;
            }
            bindFields.Add(field);
            Panel panel = getPanel(groupName);
            if (panel == null)
            {
                Utils.ErrorMessage("AddDynamicTextBox: panel = null");
                return;
            }
            int count = panel.Children.Count;
            TextBoxColumn column = null;
            // Every TextBoxColumn child gets one more row, and the last one found receives the new
            // pair. Example: one column with 2 rows becomes 3 rows and the pair goes to row index
            // 2; with no column, a new one with 1 row is added and the pair goes to row 0. The
            // Rows setter rebuilds the row definitions, while existing children keep their
            // Grid.Row values.
            for (int ind = 0; ind < count; ind++)
            {
                TextBoxColumn found = panel.Children[ind] as TextBoxColumn;
                if (found != null)
                {
                    column = found;
                    int rows = column.Rows;
                    column.Rows = rows + 1;
                }
            }
            if (column == null)
            {
                column = new TextBoxColumn();
                if (column == null)
                {
                    Utils.ErrorMessage("AddDynamicTextBox: new TextBoxColum");
                    return;
                }
                column.Rows = 1;
                panel.Children.Add(column);
            }

            int rowInd = column.Rows - 1;
            if (rowInd < 0)
            {
                Utils.ErrorMessage("AddDynamicTextBox: row < 0");
                return;
            }

            Label label = new Label();
            if (label == null)
            {
                Utils.ErrorMessage("AddDynamicTextBox: label==null");
                return;
            }
            label.Content = title;

            // Columns 0 and 2 are the Auto columns of the TextBoxColumn layout, so the star column
            // sits between label and input.
            Grid.SetRow(label, rowInd);
            Grid.SetColumn(label, 0);
            Grid.SetRow(element, rowInd);
            Grid.SetColumn(element, 2);

            column.Children.Add(label);
            column.Children.Add(element);
        }
        private void AddDynamicRaw(UIElement element, string groupName)
        {
            if ((m_window == null) || (element == null))
            {
                Utils.ErrorMessage("AddDynamicRaw: element==null");
                return;
            }

            Panel panel = getPanel(groupName);
            if (panel == null)
            {
                Utils.ErrorMessage("AddDynamicRaw: panel==null");
                return;
            }
            panel.Children.Add(element);
        }
        /// <summary>
        /// Creates a button whose Name also serves as the close status: clicking it runs the full
        /// check, store and close path.
        /// </summary>
        public void AddDynamicButton(string Name, string Title, string groupName)
        {
            System.Windows.Controls.Button button = new Button();
            if (button == null)
            {
                Utils.ErrorMessage("AddDynamicButton: but == null");
                return;
            }

            button.Name = Name;
            button.Content = Title;
            // NaN width lets the button size to its content, but never narrower than MinWidth.
            button.Width = Double.NaN;
            button.MinWidth = 75;
            button.HorizontalAlignment = HorizontalAlignment.Center;
            button.VerticalContentAlignment = VerticalAlignment.Center;
            button.Click += new RoutedEventHandler(DynamicButton_Click);

            AddDynamicRaw(button, groupName);
        }
        private void DynamicButton_Click(Object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button but = sender as Button;
            if (but == null)
            {
                Utils.ErrorMessage("DynamicButton_Click: but == null");
                return;
            }
            string name = but.Name;
            CheckStoreClose(name);
        }
        /// <summary>
        /// Copies each registered field's value into its control; call after all fields are added,
        /// typically from the window's Loaded handler.
        /// </summary>
        public void OnLoaded()
        {
            foreach (BindField bind in bindFields)
            {
                bind.setControlValue();
            }
        }
        /// <summary>
        /// Checks only the fields bound to the control that raised the event. The loop stops at the
        /// first such field whose check passes; a failing check lets it go on to any other field
        /// bound to the same control.
        /// </summary>
        public void OnLostFocus(RoutedEventArgs e)
        {
            foreach (BindField bind in bindFields)
            {
                if (bind.getControlPtr() == e.Source)
                {
                    if (bind.testControlValue(true)) break;
                }
            }
        }
        /// <summary>
        /// Cancels without checking or storing any field: only the status "Cancel" is stored before
        /// the window closes.
        /// </summary>
        public void OnCancel()
        {
            closeStatusBind.closeStatus = "Cancel";
            closeStatusBind.store();
            m_window.Close();
        }
        public int OnOk()
        {
            return CheckStoreClose("OK");
        }
        /// <summary>
        /// Uses the sending control's Name as the close status. A TextBox sender is refused with an
        /// error message and a null sender returns Utils.ecError at once; in both cases the window
        /// stays open.
        /// </summary>
        public int OnTempClose(Object sender)
        {
	        if (sender==null) return Utils.ecError;
            if (sender is System.Windows.Controls.TextBox)
            {
                Utils.ErrorMessage("OnTempClose в текущей версии не поддерживает TextBox");
                return Utils.ecError;
            }
	        string name = ((System.Windows.Controls.Control)sender).Name;
	        return CheckStoreClose(name);
        }
        /// <summary>
        /// Works in two passes. Every field is checked first, so nothing is stored unless all pass;
        /// the first failing check returns Utils.ecError and the window stays open. Then each field
        /// reads its control and stores in list order, the status is stored, the window closes and
        /// Utils.ecNorm is returned.
        /// </summary>
        private int CheckStoreClose(string status)
        {
            foreach (BindField bind in bindFields)
            {
                if (!bind.testControlValue(true))
                {
                    return Utils.ecError;
                }
            }
            foreach (BindField bind in bindFields)
            {
                bind.getControlValue();
                bind.store();
            }
            closeStatusBind.closeStatus = status;
            closeStatusBind.store();
            m_window.Close();
            return Utils.ecNorm;
        }
    }
}
