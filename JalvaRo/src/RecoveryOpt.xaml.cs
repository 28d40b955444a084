/*
 * Window whose Loaded, LostFocus, OK and Cancel events are each passed to a SplitWpfBindObject
 * built over this window in the constructor, and which also exposes its two sliders as read/write
 * double properties.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for RecoveryOpt.xaml
    /// </summary>
    public partial class RecoveryOpt : Window
    {
        public SplitWpfBindObject bnd;
        /// <summary>
        /// Reads and writes sliderPrec.Value directly, so a value set here is coerced into the
        /// slider's Minimum–Maximum range like any other Slider value.
        /// </summary>
        public double OptPrec
        {
            get { return sliderPrec.Value; }
            set { sliderPrec.Value = value; }
        }

        public double OptPrice
        {
            get { return sliderPrice.Value; }
            set { sliderPrice.Value = value; }
        }

        public RecoveryOpt()
        {
            InitializeComponent();
            // Built after InitializeComponent, so the controls defined in XAML already exist when
            // the window is handed to it.
            bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

    }
}
