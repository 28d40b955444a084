using System;
using System.Windows.Forms;

namespace GridForms
{
	/// <summary>
	/// Окно списка генезисов: грид с записями файла .gns (столбец 1 - текст RTF, столбец 2 - комментарий),
	/// который заполняет редактор генезиса (GenesisEditor) после сохранения файла. "Редактировать..." открывает
	/// редактор файла fileName; окно ждет его закрытия (редактор снова разрешает его).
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
			Button btn_edit = new Button();
			btn_edit.Text = "Редактировать...";
			btn_edit.Dock = DockStyle.Bottom;
			btn_edit.Click += delegate
			{
				GenesisEditor editor = new GenesisEditor();
				editor.parent = this;
				Enabled = false;
				editor.Show();
			};
			Controls.Add(c1FlexGrid);
			Controls.Add(btn_edit);
			Text = "Генезис";
			ClientSize = new System.Drawing.Size(540, 300);
		}
	}
}
