/*
 * Builds the XAML content and wraps this control in a SplitWpfControlBindObject, which it returns
 * through the IBindEnabler interface.
 */
namespace JalvaRo {
    
    
    /// <summary>
    /// TrenchSetControl
    /// </summary>
    public partial class TrenchSetControl : System.Windows.Controls.UserControl, WpfExt.IBindEnabler {
        
        public WpfExt.SplitWpfControlBindObject bndc;

        WpfExt.SplitWpfControlBindObject WpfExt.IBindEnabler.getBindObject() {
            return bndc;
        }

        public TrenchSetControl() {
            InitializeComponent();
            // Created after InitializeComponent, so the control it receives already holds its XAML
            // content.
            bndc = new WpfExt.SplitWpfControlBindObject(this);
        }
    }
}
