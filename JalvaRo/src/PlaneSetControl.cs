/*
 * A WPF user control that wraps itself in a SplitWpfControlBindObject after InitializeComponent
 * and returns that object through IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo {
    /// <summary>
    /// Управляет функциями для закладки Точки плана
    /// </summary>
    public partial class PlaneSetControl : UserControl, IBindEnabler {
        public SplitWpfControlBindObject bndc;

        public PlaneSetControl() {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }

        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }
    }
}
