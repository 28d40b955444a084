/*
 * A user control that builds its XAML content and creates a binder over itself, which the explicit
 * IBindEnabler implementation returns to any host that asks.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// CrossingSetControl.xaml 的交互逻辑
    /// </summary>
    public partial class CrossingSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;

        public CrossingSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
        SplitWpfControlBindObject IBindEnabler.getBindObject()
        {
            return bndc;
        }
    }
}
