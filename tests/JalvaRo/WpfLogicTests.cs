using JalvaRo;
using WpfExt;
using Xunit;

namespace Tests.JalvaRo
{
    // Only logic that runs without WPF: Mono has no PresentationFramework, so no window or binder is built here.
    public class WpfLogicTests
    {
        [Fact]
        public void NumbersAreReadWithEitherDecimalSeparator()
        {
            double d = 0;
            Assert.Equal(WpfExt.Utils.ecNorm, WpfExt.Utils.stringToDouble(ref d, "1,5"));
            Assert.Equal(1.5, d);
            Assert.Equal(WpfExt.Utils.ecNorm, WpfExt.Utils.stringToDouble(ref d, "-2.25"));
            Assert.Equal(-2.25, d);
            Assert.Equal(WpfExt.Utils.ecError, WpfExt.Utils.stringToDouble(ref d, "1 000"));

            int i = 0;
            Assert.Equal(WpfExt.Utils.ecNorm, WpfExt.Utils.stringToInteger(ref i, "12"));
            Assert.Equal(12, i);
            Assert.Equal(WpfExt.Utils.ecError, WpfExt.Utils.stringToInteger(ref i, "12,5"));
        }

        [Fact]
        public void PrecisionPresetIsRecognisedFromItsFields()
        {
            // The settings dialog shows the slider and the precision type from the stored fields.
            OptimalPrecSettings prec = new OptimalPrecSettings(7, false);
            Assert.Equal(7, prec.getSlider());
            Assert.Equal(2, prec.getPrecType());

            // Fields that match no preset keep the slider where it was, and the type is "other".
            prec.VerDelta = 0.07;
            Assert.Equal(0, prec.getPrecLevel(false));
            Assert.Equal(7, prec.getSlider());
            Assert.Equal(3, prec.getPrecType());

            // Above ground the same level has other fields, and a wrong level falls back to the standard one.
            OptimalPrecSettings nadzem = new OptimalPrecSettings(9, true);
            Assert.Equal(5, nadzem.SliderPrecLevel);
            Assert.Equal(1, nadzem.getPrecType());
            Assert.Equal(0, new OptimalPrecSettings(5, false) { StraightMaxDist = 100, MultiStep = false, TanDelta = 15, AddNodeCount = 0, MinDist = 3 }.getPrecLevel(false));
        }
    }
}
