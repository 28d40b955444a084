using System;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Creates the settings page for a tree node of SettingDialog: the panel class is the node name
    /// plus "Control" (CommonSet -> CommonSetControl). A node with no such class gives null, and the
    /// page stays empty.
    /// </summary>
    public class SettingPanelFactory : SettingDialog.PanelDynamicFactory
    {
        public override Control CreatePanel(string panelName)
        {
            Type type = typeof(SettingPanelFactory).Assembly.GetType("JalvaRo." + panelName + "Control");
            if (type == null || !typeof(UserControl).IsAssignableFrom(type)) return null;
            return (Control)Activator.CreateInstance(type);
        }
    }
}
