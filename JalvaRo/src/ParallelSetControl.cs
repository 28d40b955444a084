using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo {
    /// <summary>
    /// Содержит закладку редактирования параметров для заданного слоя точек параллели.
    /// </summary>
    public partial class ParallelSetControl : UserControl, IBindEnabler {
        /// <summary>
        /// Binding helper for this panel, returned through IBindEnabler.
        /// </summary>
        public SplitWpfControlBindObject bndc;

        public ParallelSetControl() {
            InitializeComponent();
            // Created after InitializeComponent so the named XAML elements already exist.
            bndc = new SplitWpfControlBindObject(this);
        }

        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }
    }
}
