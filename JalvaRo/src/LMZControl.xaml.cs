/*
 * User control that exposes its SplitWpfControlBindObject through IBindEnabler and, once loaded,
 * disables CrossToNadzem when SettingDialog.isNadzem is false.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    public partial class LMZControl : UserControl, WpfExt.IBindEnabler
    {
        public WpfExt.SplitWpfControlBindObject bndc;
        WpfExt.SplitWpfControlBindObject WpfExt.IBindEnabler.getBindObject() { return this.bndc; }

        public LMZControl()
        {
            this.InitializeComponent();
            this.bndc = new WpfExt.SplitWpfControlBindObject(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This handler only ever disables the element; when the flag is true it leaves
            // IsEnabled untouched.
            if (!SettingDialog.isNadzem) this.CrossToNadzem.IsEnabled = false;
        }
    }
}
