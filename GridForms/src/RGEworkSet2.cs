using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;

namespace GridForms
{
	/// <summary>
	/// Рабочий перечень грунтов без диспетчера скважин (команда RGELIST): тот же перечень, а скважины
	/// берутся из чертежа в holeDataSet. Переименование грунта (краткое имя, номер) расходится по всем
	/// скважинам с этим грунтом и сохраняется в чертеже вместе с перечнем.
	/// </summary>
	public class RGEworkSet2 : RGEworkSet
	{
		public DataSet holeDataSet;
		public string GENstring;
		internal bool holesEdited;

		public RGEworkSet2(string DBRGEstr, string DBstr, string GENstr, string prPath) : base(DBRGEstr, prPath)
		{
			GENstring = GENstr;
			IHoleInterface holeInterface = new HoleInterface();
			holeDataSet = holeInterface.CreateDataSet();
			c1FlexGrid1.ValidateEdit += new ValidateEditEventHandler(c1FlexGrid1_ValidateEdit2);
			FormClosed += new FormClosedEventHandler(RGEworkSet2_FormClosed);
		}

		/// <summary>
		/// Краткое имя (столбец 2) и номер (3) - ключи грунта в скважинах: новое значение пишется во все
		/// слои скважин, где было старое, после подтверждения.
		/// </summary>
		private void c1FlexGrid1_ValidateEdit2(object sender, ValidateEditEventArgs e)
		{
			if (e.Col != 2 && e.Col != 3) return;
			if (holeDataSet == null || c1FlexGrid1.Editor == null) return;
			string field = e.Col == 2 ? "Краткое наименование грунта" : "Номер в ИГР";
			string oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, e.Col));
			string name = c1FlexGrid1.Editor.Text.Trim();
			if (oldname == name || name == "" || oldname == "") return;
			for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
				if (i != e.Row && name == Convert.ToString(c1FlexGrid1.GetData(i, e.Col))) return;
			DataTable t = holeDataSet.Tables["РГЭ"];
			bool used = false;
			foreach (DataRow r in t.Rows)
				if (Convert.ToString(r[field]) == oldname) { used = true; break; }
			if (!used) return;
			if (MessageBox.Show("Подтвердите изменение во всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				c1FlexGrid1.Editor.Text = oldname;
				return;
			}
			foreach (DataRow r in t.Rows)
				if (Convert.ToString(r[field]) == oldname) r[field] = name;
			holesEdited = true;
		}

		private void RGEworkSet2_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (holesEdited && DialogResult != DialogResult.Cancel)
			{
				IHoleInterface holeInterface = new HoleInterface();
				holeInterface.SaveDataSet(holeDataSet);
			}
		}
	}
}
