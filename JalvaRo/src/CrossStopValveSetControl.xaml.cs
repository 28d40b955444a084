/*
 * Code-behind for a WPF user control: the constructor loads the XAML and then creates the
 * SplitWpfControlBindObject that IBindEnabler returns.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossStopValveSetControl.xaml
    /// </summary>
    public partial class CrossStopValveSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossStopValveSetControl()
        {
            InitializeComponent();
            // Order matters: the control's XAML is loaded first, and only then is the control
            // handed to the bind object.
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
