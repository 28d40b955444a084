/*
 * Keeps a precision slider (levels 1 to 8), its label and the form's text fields in step with the
 * shared SettingDialog.precSetting object. Moving the slider stores the level and rewrites the
 * fields through setFields. Editing a field reads the fields back through getFields and moves the
 * slider to the level they imply. FullLoaded works as a re-entry guard: it is cleared around each
 * programmatic slider or field write, so the ValueChanged or TextChanged event that write raises
 * returns early. An attached OptimalSetControl is told to refresh its precision type after each
 * change.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class OptimalPrecSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;
        public OptimalSetControl optSetControl;
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }
        /// <summary>
        /// Stays false until Loaded finds a non-null precSetting; until then every handler returns
        /// at once.
        /// </summary>
        bool FullLoaded;

        public OptimalPrecSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (SettingDialog.precSetting == null)
                return;
            // Set before FullLoaded becomes true, so the ValueChanged this raises is ignored.
            PrecLevel = SettingDialog.precSetting.getSlider();
            FullLoaded = true;
            setPrecMessage(SettingDialog.precSetting.getPrecLevel(true));
        }

        public int PrecLevel
        {
            get
            {
                return (int)sliderPrec.Value;
            }
            set
            {
                sliderPrec.Value = value;
            }
        }

        public void setPrecLevelOnChangePrecType()
        {
            if (!FullLoaded)
                return;
            int iSlider = SettingDialog.precSetting.getPrecLevel(false);
            // A level of 0 only updates the label, which falls back to its default text; the
            // slider keeps its position.
            if (iSlider == 0)
            {
                setPrecMessage(iSlider);
                return;
            }
            OnSliderChange(iSlider);
            FullLoaded = false;
            // With the guard cleared, moving the slider does not run OnSliderChange a second time.
            PrecLevel = iSlider;
            FullLoaded = true;
        }

        public void setPrecMessage(int level)
        {
            if (!FullLoaded)
                return;
            // Default text for any level outside 1 to 8, for example 0 or 9.
            PrecLevelText.Content = "нестанд.";
            if (level == 1) PrecLevelText.Content = "1 (низкая)";
            if (level == 2) PrecLevelText.Content = "2";
            if (level == 3) PrecLevelText.Content = "3";
            if (level == 4) PrecLevelText.Content = "4";
            if (level == 5) PrecLevelText.Content = "5 (обычная)";
            if (level == 6) PrecLevelText.Content = "6";
            if (level == 7) PrecLevelText.Content = "7 (высокая)";
            if (level == 8) PrecLevelText.Content = "8";
        }

        private void OnSliderChange(int level)
        {
            if (!FullLoaded)
                return;
            // Out-of-range levels change nothing, neither the label nor the stored setting.
            if (level < 1 || level > 8)
                return;
            setPrecMessage(level);
            SettingDialog.precSetting.setPrecLevel(level);
            FullLoaded = false;
            // setFields rewrites the text boxes, which raises TextChanged; with the guard cleared,
            // OnTextChangedFun does not read the fields back while they are being written.
            SettingDialog.precSetting.setFields(this);
            FullLoaded = true;
        }

        private void sliderPrec_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!FullLoaded)
                return;
            OnSliderChange(PrecLevel);
            if (optSetControl != null)
                optSetControl.updatePrecType();
        }

        private void OnTextChangedFun()
        {
            if (!FullLoaded)
                return;
            // Only a getFields result of ecNorm goes on to recompute the level; any other result
            // leaves slider and label as they are.
            if (SettingDialog.precSetting.getFields(this) != Utils.ecNorm)
                return;
            int iSlider = SettingDialog.precSetting.getPrecLevel(false);
            setPrecMessage(iSlider);
            if (optSetControl != null)
                optSetControl.updatePrecType();
            // Example: fields that give level 3 show "3" and move the slider to 3; a level of 0
            // keeps the default label text and leaves the slider where it is.
            if (iSlider < 1 || iSlider > 8)
                return;
            FullLoaded = false;
            PrecLevel = iSlider;
            FullLoaded = true;
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            OnTextChangedFun();
        }

        /// <summary>
        /// A click on multiStep goes through the same recompute as a text edit.
        /// </summary>
        private void multiStep_Click(object sender, RoutedEventArgs e)
        {
            OnTextChangedFun();
        }
    }
}
