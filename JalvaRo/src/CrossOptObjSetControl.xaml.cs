/*
 * Code-behind for a WPF user control: the constructor loads the XAML and then attaches a
 * SplitWpfControlBindObject that IBindEnabler returns.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossOptObjSetControl.xaml
    /// </summary>
    public partial class CrossOptObjSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        /// <summary>
        /// The field is public and writable, so the object IBindEnabler returns can be replaced
        /// after construction.
        /// </summary>
        public SplitWpfControlBindObject bndc;
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossOptObjSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
