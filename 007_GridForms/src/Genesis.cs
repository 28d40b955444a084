using System;
using System.Windows.Forms;

namespace GridForms
{
	/// <summary>
	/// Окно списка генезисов: грид с записями файла .gns (столбец 1 - текст RTF, столбец 2 - комментарий),
	/// который заполняет редактор генезиса (GenesisEditor) после сохранения файла.
	/// </summary>
	public class Genesis : Form
	{
		public string fileName = "";
		public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid;

		public Genesis()
		{
			c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(c1FlexGrid)).BeginInit();
			c1FlexGrid.Dock = DockStyle.Fill;
			c1FlexGrid.ColumnInfo = "3, 1, 0, 0, 0, 85, Columns: 0{Width:20;}\t1{Width:300;Caption:\"Генезис\";}\t2{Width:200;Caption:\"Комментарий\";}";
			c1FlexGrid.Rows.Count = 1;
			((System.ComponentModel.ISupportInitialize)(c1FlexGrid)).EndInit();
			Controls.Add(c1FlexGrid);
			Text = "Генезис";
			ClientSize = new System.Drawing.Size(540, 300);
		}
	}
}
