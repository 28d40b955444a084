/*
 * A user control that builds its XAML content, creates a binder over itself and hands that binder
 * to any host through the explicit IBindEnabler implementation. Its GoToTechTube element starts
 * collapsed.
 */
using System.Windows.Controls;
using Dictionary = System.Collections.Generic.Dictionary<string, object>;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// AdvancedModulSetControl.xaml 的交互逻辑
    /// </summary>
    public partial class AdvancedModulSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;

        public AdvancedModulSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);

            // Collapsed rather than hidden, so the element takes no layout space.
            GoToTechTube.Visibility = System.Windows.Visibility.Collapsed;
        }

        SplitWpfControlBindObject IBindEnabler.getBindObject()
        {
            return bndc;
        }
    }
}
