// Stand-in for the CAD host's Teigha.Colors namespace (ACI colours and their RGB values) and its colour dialog
// HostMgd.Windows.ColorDialog: a real modal window with the 255 index colours, one button each.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teigha.Colors
{
    public enum ColorMethod { ByAci = 195 }

    public sealed class Color
    {
        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            return new Color { ColorIndex = colorIndex };
        }

        public short ColorIndex { get; private set; }
    }

    public struct EntityColor
    {
        readonly int value;

        /// <summary>The value holds the colour as 0xRRGGBB.</summary>
        public EntityColor(int value) { this.value = value; }

        public byte Red { get { return (byte)(value >> 16); } }
        public byte Green { get { return (byte)(value >> 8); } }
        public byte Blue { get { return (byte)value; } }

        static readonly int[] firstNine = { 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0xBFBFBF, 0x7F7F7F };
        static readonly double[] shades = { 1.0, 0.65, 0.5, 0.3, 0.15 };
        static readonly int[] greys = { 51, 91, 132, 173, 214, 255 };

        /// <summary>
        /// RGB of an index colour: 1..9 the named ones; 10..249 twenty-four hues 15° apart, each in five shades, the
        /// odd index of a pair paled halfway to grey; 250..255 greys. 0 gives black.
        /// </summary>
        public static int LookUpRgb(byte colorIndex)
        {
            if (colorIndex == 0) return 0;
            if (colorIndex <= 9) return firstNine[colorIndex - 1];
            if (colorIndex >= 250) return greys[colorIndex - 250] * 0x10101;
            double hue = (colorIndex - 10) / 10 * 15 / 60.0, shade = shades[colorIndex % 10 / 2];
            int rgb = 0;
            foreach (double offset in new[] { 0.0, 4.0, 2.0 })
            {
                // Channel of a fully saturated hue: 1 within 60° of the channel's own hue, ramping to 0 at 120°.
                double d = Math.Abs((hue + offset) % 6 - 3);
                double c = Math.Max(0, Math.Min(1, d - 1));
                if (colorIndex % 2 == 1) c = (c + 1) / 2;
                rgb = rgb << 8 | (int)Math.Round(255 * c * shade);
            }
            return rgb;
        }
    }
}

namespace HostMgd.Windows
{
    public class ColorDialog
    {
        [Flags]
        public enum ColorTabs { ACITab = 1, TrueColorTab = 2, ColorBookTab = 4 }

        public Teigha.Colors.Color Color { get; set; }

        /// <summary>The stand-in has the index colour page only, whatever is asked for.</summary>
        public void SetDialogTabs(ColorTabs value) { }

        public DialogResult ShowDialog()
        {
            using (Form form = new Form { Text = "Выбор цвета", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(24 * 17, 11 * 17 + 40) })
            {
                for (int index = 1; index <= 255; index++)
                {
                    short aci = (short)index;
                    Button button = new Button { Name = "aci" + aci, Bounds = new Rectangle((aci - 1) % 24 * 17, (aci - 1) / 24 * 17, 16, 16), FlatStyle = FlatStyle.Flat, BackColor = System.Drawing.Color.FromArgb(Teigha.Colors.EntityColor.LookUpRgb((byte)aci) | unchecked((int)0xFF000000)) };
                    if (Color != null && Color.ColorIndex == aci) button.FlatAppearance.BorderSize = 3;
                    button.Click += (s, e) => { Color = Teigha.Colors.Color.FromColorIndex(Teigha.Colors.ColorMethod.ByAci, aci); form.DialogResult = DialogResult.OK; };
                    form.Controls.Add(button);
                }
                Button cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(form.ClientSize.Width - 85, form.ClientSize.Height - 30, 80, 25) };
                form.Controls.Add(cancel);
                form.CancelButton = cancel;
                return form.ShowDialog();
            }
        }
    }
}
