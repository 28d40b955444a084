/*
 * Code-behind for a WPF user control: it loads its XAML, then wraps itself in a
 * SplitWpfControlBindObject that IBindEnabler hands out.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossInwallSetControl.xaml
    /// </summary>
    public partial class CrossInwallSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossInwallSetControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the control's XAML content is already loaded when
            // the control is passed in.
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
