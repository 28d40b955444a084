/*
 * Code-behind for a WPF user control: it loads its XAML and keeps one SplitWpfControlBindObject
 * that IBindEnabler returns.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossTubeSetControl.xaml
    /// </summary>
    public partial class CrossTubeSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossTubeSetControl()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the loaded XAML content is already present
            // when the control is passed in.
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
