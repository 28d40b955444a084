/*
 * Small modal dialogs that exchange data with their caller through public fields. The caller sets
 * these fields before showing a form. Where a form has a Load handler, that handler copies the
 * fields into the controls, so they must be set before the form is shown. On OK a form writes its
 * results back into public fields or settings, sets DialogResult and closes, unless a check of the
 * input fails and leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;

namespace GridForms
{
	/// <summary>
	/// Диалог да/нет с текстом MsgStr.
	/// </summary>
	public class YesNoForm : Form
	{
		/// <summary>
		/// Read only by the Load handler, so it must be set before the form is shown; later changes
		/// are not displayed.
		/// </summary>
		public string MsgStr = "";
		private Label label;

		public YesNoForm()
		{
			label = new Label();
			label.Location = new Point(12, 12);
			label.Size = new Size(330, 48);
			Button btnYes = new Button();
			btnYes.Text = "Да";
			btnYes.DialogResult = DialogResult.Yes;
			btnYes.Location = new Point(186, 68);
			Button btnNo = new Button();
			btnNo.Text = "Нет";
			btnNo.DialogResult = DialogResult.No;
			btnNo.Location = new Point(267, 68);
			Controls.Add(label);
			Controls.Add(btnYes);
			Controls.Add(btnNo);
			AcceptButton = btnYes;
			CancelButton = btnNo;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(354, 100);
			Text = "Вопрос";
			Load += delegate { label.Text = MsgStr; };
			// The buttons' DialogResult (Yes or No) is what ShowDialog returns; Escape goes
			// through CancelButton and also yields No.
			btnYes.Click += delegate { Close(); };
			btnNo.Click += delegate { Close(); };
		}
	}

	/// <summary>
	/// Выбор РГЭ из списка (номер, грунт, описание); index - номер выбранной строки списка.
	/// </summary>
	public class SelectRgeForm : Form
	{
		/// <summary>
		/// Parallel lists read by position on Load: rgeNumList decides how many rows appear, and a
		/// shorter sggList or fullOpList leaves the remaining cells blank.
		/// </summary>
		public List<string> rgeNumList = new List<string>();
		public List<string> sggList = new List<string>();
		public List<string> fullOpList = new List<string>();
		/// <summary>
		/// Stays -1 unless OK is pressed on a data row; then it is the grid row minus the header
		/// row, which is the position in the lists (grid row 3 gives index 2, so rgeNumList[2]).
		/// </summary>
		public int index = -1;
		private C1FlexGrid grid;

		public SelectRgeForm()
		{
			grid = new C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
			grid.ColumnInfo = "4, 1, 0, 0, 0, 85, Columns: 0{Width:19;}\t1{Width:60;Caption:\"№ РГЭ\";AllowEditing:False;}\t2{Width:120;Caption:\"Грунт\";AllowEditing:False;}\t3{Width:200;Caption:\"Описание\";AllowEditing:False;}";
			grid.Rows.Count = 1;
			grid.SelectionMode = SelectionModeEnum.Row;
			grid.Location = new Point(8, 8);
			grid.Size = new Size(420, 220);
			((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(272, 236);
			btnOK.Click += delegate
			{
				// With no data row chosen, OK does nothing and the dialog stays open.
				if (grid.Row < 1) return;
				index = grid.Row - 1;
				DialogResult = DialogResult.OK;
				Close();
			};
			Button btnCancel = new Button();
			btnCancel.Text = "Отмена";
			btnCancel.Location = new Point(353, 236);
			btnCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
			Controls.Add(grid);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(436, 266);
			Text = "Выбор РГЭ";
			Load += delegate
			{
				for (int i = 0; i < rgeNumList.Count; i++)
				{
					Row row = grid.Rows.Add();
					row[1] = rgeNumList[i];
					row[2] = i < sggList.Count ? sggList[i] : "";
					row[3] = i < fullOpList.Count ? fullOpList[i] : "";
				}
				// Puts the cursor on the first entry so OK works without a click; with empty lists
				// nothing is selected.
				if (grid.Rows.Count > 1) grid.Row = 1;
			};
		}
	}

	/// <summary>
	/// Добавление скважин: заменить существующие (isReplace) или добавить к ним; isCancel - отказ.
	/// </summary>
	public class ADDHOLES : Form
	{
		/// <summary>
		/// Starts true, so a form closed without OK, for example by its title-bar close box, still
		/// reports a refusal.
		/// </summary>
		public bool isCancel = true;
		public bool isReplace;

		public ADDHOLES()
		{
			RadioButton rbAdd = new RadioButton();
			rbAdd.Text = "Добавить к существующим";
			rbAdd.Checked = true;
			rbAdd.Location = new Point(12, 12);
			rbAdd.Size = new Size(250, 20);
			RadioButton rbReplace = new RadioButton();
			rbReplace.Text = "Заменить существующие";
			rbReplace.Location = new Point(12, 36);
			rbReplace.Size = new Size(250, 20);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(106, 68);
			// isReplace is set only here, so it means something only when isCancel is false.
			btnOK.Click += delegate { isCancel = false; isReplace = rbReplace.Checked; DialogResult = DialogResult.OK; Close(); };
			Button btnCancel = new Button();
			btnCancel.Text = "Отмена";
			btnCancel.Location = new Point(187, 68);
			btnCancel.Click += delegate { isCancel = true; DialogResult = DialogResult.Cancel; Close(); };
			Controls.Add(rbAdd);
			Controls.Add(rbReplace);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(274, 100);
			Text = "Добавление скважин";
		}
	}

	/// <summary>
	/// Настройки оформления геологии: то, что читает DialogsRun.GetGeoSettings (расположение и вывод колонок,
	/// типы, цвета, отступы, плотности); OK сохраняет их в пользовательских настройках.
	/// </summary>
	public class GeoSettingsForm2 : Form
	{
		/// <summary>
		/// The fields of this instance fill the controls in the constructor and take the edited
		/// values in btnOK_Click before saveSettings.
		/// </summary>
		private Settings sett = new Settings();
		private CheckBox[] checks;
		private TextBox[] numbers;

		public GeoSettingsForm2()
		{
			// checkNames and checkValues pair by position, and btnOK_Click writes checks[i] back
			// to the same field in the same order, so all three lists have to change together.
			string[] checkNames = { "Обозначения скважин", "Отметки устья", "Глубины", "Линия отбора", "УГВ",
				"Выводить УГВ", "Скрывать номер РГЭ", "Скрывать генезис", "Обозначение в скважине", "Глубины в скважине",
				"Отметки устья в скважине", "Линия отбора на скважине", "УГВ на скважине", "Рельеф принят" };
			bool[] checkValues = { sett.oboznLoc, sett.otmLoc, sett.depthLoc, sett.otborLoc, sett.upwLoc,
				sett.waterVisibility, sett.hideRgeNumber, sett.hideGenezis, sett.holeOboznVisibility, sett.holeDepthVisibility,
				sett.holeOtmVisibility, sett.samplingVisibility, sett.upwVisibility, sett.acceptRelief };
			// Positions 4, 5 and 7 hold fractional values (depthRange, consDensity,
			// consDensity_col) and are parsed as double; the rest are parsed as int, so this order
			// must match btnOK_Click.
			string[] numberNames = { "Тип УГВ", "Тип подошвы РГЭ", "Толщина линий", "Цвет УГВ", "Отступ от кровли, м",
				"Мин. плотность", "Цвет УГВ (расчет)", "Мин. плотность (расчет)" };
			object[] numberValues = { sett.upwType, sett.bottomRGEtype, sett.strMargWeight, sett.waterColor, sett.depthRange,
				sett.consDensity, sett.waterColor_col, sett.consDensity_col };
			checks = new CheckBox[checkNames.Length];
			for (int i = 0; i < checks.Length; i++)
			{
				checks[i] = new CheckBox();
				checks[i].Text = checkNames[i];
				checks[i].Checked = checkValues[i];
				checks[i].Location = new Point(12, 10 + i * 22);
				checks[i].Size = new Size(200, 20);
				Controls.Add(checks[i]);
			}
			numbers = new TextBox[numberNames.Length];
			for (int i = 0; i < numbers.Length; i++)
			{
				Label l = new Label();
				l.Text = numberNames[i];
				l.Location = new Point(224, 13 + i * 26);
				l.Size = new Size(150, 20);
				numbers[i] = new TextBox();
				// Convert.ToString formats with the current culture, the same culture
				// double.TryParse uses when the values are read back, so decimal separators match.
				numbers[i].Text = Convert.ToString(numberValues[i]);
				numbers[i].Location = new Point(378, 10 + i * 26);
				numbers[i].Size = new Size(70, 20);
				Controls.Add(l);
				Controls.Add(numbers[i]);
			}
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(292, 290);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "Отмена";
			btnCancel.Location = new Point(373, 290);
			btnCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(460, 322);
			Text = "Настройки геологии";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int[] ints = new int[5];
			double[] doubles = new double[3];
			// k counts the doubles met so far, so i - k is the next free int slot: boxes 0 to 3 go
			// to ints[0..3], boxes 4 and 5 to doubles[0..1], box 6 to ints[4] and box 7 to
			// doubles[2].
			for (int i = 0, k = 0; i < numbers.Length; i++)
			{
				bool ok = (i == 4 || i == 5 || i == 7) ? double.TryParse(numbers[i].Text, out doubles[k++]) : int.TryParse(numbers[i].Text, out ints[i - k]);
				// Every box is parsed before any setting is touched, so one bad box leaves sett
				// unchanged and the form open with that box focused.
				if (!ok)
				{
					MessageBox.Show("Неверное значение: " + numbers[i].Text);
					numbers[i].Focus();
					return;
				}
			}
			sett.oboznLoc = checks[0].Checked; sett.otmLoc = checks[1].Checked; sett.depthLoc = checks[2].Checked;
			sett.otborLoc = checks[3].Checked; sett.upwLoc = checks[4].Checked; sett.waterVisibility = checks[5].Checked;
			sett.hideRgeNumber = checks[6].Checked; sett.hideGenezis = checks[7].Checked; sett.holeOboznVisibility = checks[8].Checked;
			sett.holeDepthVisibility = checks[9].Checked; sett.holeOtmVisibility = checks[10].Checked;
			sett.samplingVisibility = checks[11].Checked; sett.upwVisibility = checks[12].Checked; sett.acceptRelief = checks[13].Checked;
			sett.upwType = ints[0]; sett.bottomRGEtype = ints[1]; sett.strMargWeight = ints[2]; sett.waterColor = ints[3];
			sett.waterColor_col = ints[4];
			sett.depthRange = doubles[0]; sett.consDensity = doubles[1]; sett.consDensity_col = doubles[2];
			sett.saveSettings();
			DialogResult = DialogResult.OK;
			Close();
		}
	}

	/// <summary>
	/// Колонки скважин: выбор скважин из списка (numList - их номера в holeList), штамп и масштаб.
	/// </summary>
	public class KolonkiForm : Form
	{
		/// <summary>
		/// Shown on Load with every hole checked; after OK, numList holds the positions in this
		/// list of the holes left checked.
		/// </summary>
		public List<string> holeList = new List<string>();
		public string dwgName = "";
		public string naimen = "";
		public string invNumber = "";
		public string listNumber = "";
		/// <summary>
		/// Shown as text on Load; OK accepts only an integer above zero, so the default 0 must be
		/// replaced before OK succeeds.
		/// </summary>
		public int scale;
		public bool isOtmProf;
		public List<int> numList = new List<int>();

		public KolonkiForm()
		{
			CheckedListBox list = new CheckedListBox();
			list.Location = new Point(8, 8);
			list.Size = new Size(180, 240);
			string[] captions = { "Чертеж", "Наименование", "Инв. №", "Лист", "Масштаб" };
			TextBox[] boxes = new TextBox[5];
			for (int i = 0; i < 5; i++)
			{
				Label l = new Label();
				l.Text = captions[i];
				l.Location = new Point(196, 10 + i * 26);
				l.Size = new Size(90, 20);
				boxes[i] = new TextBox();
				boxes[i].Location = new Point(290, 8 + i * 26);
				boxes[i].Size = new Size(150, 20);
				Controls.Add(l);
				Controls.Add(boxes[i]);
			}
			CheckBox otm = new CheckBox();
			otm.Text = "Отметки по профилю";
			otm.Location = new Point(196, 140);
			otm.Size = new Size(220, 20);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(284, 226);
			btnOK.Click += delegate
			{
				int sc;
				if (!int.TryParse(boxes[4].Text, out sc) || sc <= 0)
				{
					MessageBox.Show("Неверный масштаб");
					return;
				}
				// Cleared first, so any numbers the caller put there are replaced, not extended.
				numList.Clear();
				// These indexes are positions in holeList, because the items were added from it in
				// order.
				foreach (int i in list.CheckedIndices) numList.Add(i);
				dwgName = boxes[0].Text; naimen = boxes[1].Text; invNumber = boxes[2].Text; listNumber = boxes[3].Text;
				scale = sc;
				isOtmProf = otm.Checked;
				DialogResult = DialogResult.OK;
				Close();
			};
			Button btnCancel = new Button();
			btnCancel.Text = "Отмена";
			btnCancel.Location = new Point(365, 226);
			btnCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
			Controls.Add(list);
			Controls.Add(otm);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(450, 256);
			Text = "Колонки скважин";
			Load += delegate
			{
				// The fields must be filled before the form is shown, since only this handler puts
				// them into the controls.
				foreach (string h in holeList) list.Items.Add(h, true);
				boxes[0].Text = dwgName; boxes[1].Text = naimen; boxes[2].Text = invNumber; boxes[3].Text = listNumber;
				boxes[4].Text = scale.ToString();
				otm.Checked = isOtmProf;
			};
		}
	}

	/// <summary>
	/// Загрузка строительных групп грунтов из файла XML в чертеж; file - начальная папка или файл.
	/// </summary>
	public class SggToRcForm : Form
	{
		/// <summary>
		/// Only seeds the path box on Load; the file that gets loaded is the one named by the box
		/// text, not by this field.
		/// </summary>
		public string file = "";

		public SggToRcForm()
		{
			TextBox box = new TextBox();
			box.Location = new Point(12, 12);
			box.Size = new Size(330, 20);
			Button browse = new Button();
			browse.Text = "...";
			browse.Location = new Point(348, 11);
			browse.Size = new Size(30, 22);
			browse.Click += delegate
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = "XML (*.xml)|*.xml";
				// The browse dialog only fills the path box; nothing is loaded until the load
				// button is pressed.
				if (dlg.ShowDialog() == DialogResult.OK) box.Text = dlg.FileName;
			};
			Button btnOK = new Button();
			btnOK.Text = "Загрузить";
			btnOK.Location = new Point(222, 44);
			btnOK.Click += delegate
			{
				IGroundInterface gi = new GroundInterface();
				// File.Exists is checked first, so the loader is called only for a path that
				// exists; a missing file or a false result from LoadSggFromFileToRC keeps the
				// dialog open.
				if (!System.IO.File.Exists(box.Text) || !gi.LoadSggFromFileToRC(box.Text))
				{
					MessageBox.Show("Строительные группы не загружены");
					return;
				}
				DialogResult = DialogResult.OK;
				Close();
			};
			Button btnCancel = new Button();
			btnCancel.Text = "Отмена";
			btnCancel.Location = new Point(303, 44);
			btnCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
			Controls.Add(box);
			Controls.Add(browse);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(390, 76);
			Text = "Загрузка СГГ";
			Load += delegate { box.Text = file; };
		}
	}

	/// <summary>
	/// Выбор торфа для точки зондирования: строки torf_Grid (rgeNum, name, type) заполняет вызывающий.
	/// </summary>
	public class SelectTorfForm : Form
	{
		/// <summary>
		/// Public so the caller adds the rows and fills the columns named rgeNum, name and type
		/// before showing the form; OK reads the chosen row by those names.
		/// </summary>
		public C1FlexGrid torf_Grid;
		public string rgeNum = "";
		public string rgeName = "";
		public string torfType = "";

		public SelectTorfForm()
		{
			torf_Grid = new C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(torf_Grid)).BeginInit();
			torf_Grid.ColumnInfo = "4, 1, 0, 0, 0, 85, Columns: 0{Width:19;}\t1{Width:60;Name:\"rgeNum\";Caption:\"№ РГЭ\";AllowEditing:False;}\t2{Width:150;Name:\"name\";Caption:\"Грунт\";AllowEditing:False;}\t3{Width:80;Name:\"type\";Caption:\"Тип\";AllowEditing:False;}";
			torf_Grid.Rows.Count = 1;
			torf_Grid.SelectionMode = SelectionModeEnum.Row;
			torf_Grid.Location = new Point(8, 8);
			torf_Grid.Size = new Size(330, 200);
			((System.ComponentModel.ISupportInitialize)(torf_Grid)).EndInit();
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(182, 216);
			btnOK.Click += delegate
			{
				// With no data row selected, OK does nothing.
				if (torf_Grid.Row < 1) return;
				rgeNum = Convert.ToString(torf_Grid.Rows[torf_Grid.Row]["rgeNum"]);
				rgeName = Convert.ToString(torf_Grid.Rows[torf_Grid.Row]["name"]);
				torfType = Convert.ToString(torf_Grid.Rows[torf_Grid.Row]["type"]);
				DialogResult = DialogResult.OK;
				Close();
			};
			Button btnCancel = new Button();
			btnCancel.Text = "Отмена";
			// Cancel closes through the button's DialogResult and leaves rgeNum, rgeName and
			// torfType as they were.
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(263, 216);
			Controls.Add(torf_Grid);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(346, 248);
			Text = "Выбор торфа";
		}
	}
}
