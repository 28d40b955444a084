using System;
using System.Drawing;
using System.Windows.Forms;

namespace GridForms
{
	/// <summary>
	/// Поле RTF, которое умеет рисовать свой текст в чужой ячейке (грид с OwnerDraw):
	/// текст, разобранный из Rtf, выводится шрифтом и цветом поля в заданный прямоугольник.
	/// </summary>
	public class RTF : RichTextBox
	{
		public void RenderTo(Graphics g, Rectangle rc)
		{
			using (SolidBrush brush = new SolidBrush(ForeColor))
			using (StringFormat sf = new StringFormat())
			{
				sf.Trimming = StringTrimming.EllipsisWord;
				g.DrawString(Text, Font, brush, rc, sf);
			}
		}
	}
}
