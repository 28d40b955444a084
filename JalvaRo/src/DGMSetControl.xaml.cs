/*
 * Code-behind for a WPF user control: the constructor loads the XAML and then builds the
 * SplitWpfControlBindObject that IBindEnabler returns.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for DGMSetControl.xaml
    /// </summary>
    public partial class DGMSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public DGMSetControl()
        {
            InitializeComponent();
            // Follows InitializeComponent, so the field stays null until the XAML has been loaded.
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
