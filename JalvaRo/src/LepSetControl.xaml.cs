/*
 * User control that only creates a SplitWpfControlBindObject for itself and returns it through the
 * IBindEnabler interface.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    public partial class LepSetControl : UserControl ,WpfExt.IBindEnabler
    {
        public WpfExt.SplitWpfControlBindObject bndc;
        WpfExt.SplitWpfControlBindObject WpfExt.IBindEnabler.getBindObject() { return this.bndc; }

        public LepSetControl()
        {
            this.InitializeComponent();
            this.bndc = new WpfExt.SplitWpfControlBindObject(this);
        }
    }
}
