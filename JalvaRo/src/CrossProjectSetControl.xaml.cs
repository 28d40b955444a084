/*
 * Code-behind for a WPF user control: it loads its XAML, then creates a SplitWpfControlBindObject
 * for itself and exposes it via IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossProjectSetControl.xaml
    /// </summary>
    public partial class CrossProjectSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossProjectSetControl()
        {
            InitializeComponent();
            // Set only after InitializeComponent, so the field stays null while the XAML is
            // loading.
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
