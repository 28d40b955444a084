/*
 * A settings panel whose only code creates a SplitWpfControlBindObject after InitializeComponent
 * and returns it through IBindEnabler.
 */
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class GruntSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;

        SplitWpfControlBindObject IBindEnabler.getBindObject()
        {
            return bndc;
        }

        public GruntSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
