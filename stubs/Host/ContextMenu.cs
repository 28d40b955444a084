// Stand-in for the CAD host's right-click menu extensions (HostMgd.Windows): a plug-in adds its items to the
// drawing's default context menu; the host runner lists and clicks them (built-in MENU).
using System;
using System.Collections.Generic;

namespace HostMgd.Windows
{
    public class MenuItem
    {
        public MenuItem(string value) { Text = value; }

        public string Text { get; set; }
        public event EventHandler Click;

        /// <summary>Clicks the item as the user does in the menu (stand-in only).</summary>
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class MenuItemCollection : List<MenuItem> { }

    public class ContextMenuExtension
    {
        public string Title { get; set; }
        public MenuItemCollection MenuItems { get; } = new MenuItemCollection();
    }
}
