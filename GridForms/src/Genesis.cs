using System;
using System.Windows.Forms;

namespace GridForms
{
	/// <summary>
	/// Окно списка генезисов, родитель редактора генезиса (GenesisEditor): файл fileName и грид его записей
	/// (столбец 1 - текст RTF, столбец 2 - комментарий), который редактор заполняет после сохранения файла;
	/// закрываясь, редактор снова разрешает окно. В этом коде окно ничто не открывает.
	/// </summary>
	public class Genesis : Form
	{
		public string fileName = "";
		public C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();

		public Genesis()
		{
			c1FlexGrid.ColumnInfo = "3, 1, 0, 0, 0, 85, Columns: 0{Width:20;}\t1{Width:300;Caption:\"Генезис\";}\t2{Width:200;Caption:\"Комментарий\";}";
			c1FlexGrid.Rows.Count = 1;
		}
	}
}
