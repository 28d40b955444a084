/*
 * A WPF user control that creates a SplitWpfControlBindObject over itself once its components are
 * initialized and exposes it through IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo {
    /// <summary>
    /// редактирование параметров точек плана трассы
    /// </summary>
    public partial class PlaneEditControl : UserControl, IBindEnabler {
        public SplitWpfControlBindObject bndc;
        public PlaneEditControl() {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }

        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }
    }
}
