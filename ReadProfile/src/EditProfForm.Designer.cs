using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ReadProfile {
	/// <summary>
	/// The editor's core part: its fields, constructor, controls and menus, the named cell styles and the grid's
	/// layout (formTable). The other parts hold the handlers; Dispose is in EditProfForm.SessionAndProfile.cs.
	/// </summary>
	public partial class EditProfForm : Form {
		public Settings_ep settings;
		/// <summary>
		/// Direction in which the pickets grow for the whole session: 0 left to right, 1 right to left.
		/// </summary>
		public int direction;
		int exitCode;
		DataRecordList dataList;
		List<FileRecord> fileList;
		UndoFiler undoFiler;

		private IContainer components;

		private C1FlexGrid table_ep;

		private ToolTip toolTip;

		private StatusStrip statusStrip_ep;

		private MenuStrip menuStrip_ep;

		private FlowLayoutPanel buttonPanel;

		private Button exitBtn;

		private Button toFileBtn;

		private Button checkBtn;

		private Button settingsBtn;

		private Button helpBtn;

		private Button findBtn;

		private Button fullProfileBtn;

		private Button undoBtn;

		private Button redoBtn;

		private SaveFileDialog saveFileDialog_Excel;

		private OpenFileDialog openFileDialog_Excel;

		private ToolStripMenuItem файлToolStripMenuItem;

		private ToolStripMenuItem сохранитьСеансToolStripMenuItem;

		private ToolStripMenuItem загрузитьСеансToolStripMenuItem;

		private ToolStripSeparator файлSeparator1;

		private ToolStripMenuItem экспортВExcelToolStripMenuItem;

		private ToolStripMenuItem импортИзExcelToolStripMenuItem;

		private ToolStripSeparator файлSeparator2;

		private ToolStripMenuItem сохранитьФайлToolStripMenuItem;

		private ToolStripMenuItem отрисоватьПолныйПрофильToolStripMenuItem;

		private ToolStripSeparator файлSeparator3;

		private ToolStripMenuItem выходToolStripMenuItem;

		private ToolStripMenuItem правкаToolStripMenuItem;

		private ToolStripMenuItem отменитьToolStripMenuItem;

		private ToolStripMenuItem восстановитьToolStripMenuItem;

		private ToolStripSeparator правкаSeparator1;

		private ToolStripMenuItem удалитьКолонкуToolStripMenuItem;

		private ToolStripMenuItem вставитьКолонкуДоToolStripMenuItem;

		private ToolStripMenuItem вставитьКолонкуПослеToolStripMenuItem;

		private ToolStripMenuItem очиститьКолонкуToolStripMenuItem;

		private ToolStripSeparator правкаSeparator2;

		private ToolStripMenuItem удалитьЯчейкиToolStripMenuItem;

		private ToolStripMenuItem очиститьЯчейкиToolStripMenuItem;

		private ToolStripMenuItem вставитьЯчейкуДоToolStripMenuItem;

		private ToolStripMenuItem вставитьЯчейкуПослеToolStripMenuItem;

		private ToolStripSeparator правкаSeparator3;

		private ToolStripMenuItem сброситьДанныеПодвалаВПрофильToolStripMenuItem;

		private ToolStripMenuItem поискToolStripMenuItem;

		private ToolStripMenuItem сервисToolStripMenuItem;

		private ToolStripMenuItem проверитьРассогласованиеToolStripMenuItem;

		private ToolStripMenuItem настройкаToolStripMenuItem;

		private ToolStripMenuItem помощьToolStripMenuItem;

		private ToolStripMenuItem справкаToolStripMenuItem;

		public EditProfForm() {
			settings = new Settings_ep();
			direction = 0;
			exitCode = 0;
			dataList = new DataRecordList();
			fileList = new List<FileRecord>();
			undoFiler = new UndoFiler();
			InitializeComponent();
			if (settings.EditProfFormSize.Width > 0 && settings.EditProfFormSize.Height > 0)
				this.Size = settings.EditProfFormSize;

			// Named styles: Fixed2 shades every other file's group, the gap styles mark mismatches, and the "Up"
			// styles are their vertical-text forms for the horizontal table.
			table_ep.Styles.Normal.Font = new Font(table_ep.Styles.Normal.Font.FontFamily, settings.fontSize);
			table_ep.Styles.Add("Fixed2", table_ep.Styles.Fixed);
			table_ep.Styles.Add("NormalUp", table_ep.Styles.Normal);
			table_ep.Styles.Add("otmGapNorm", table_ep.Styles.Normal);
			table_ep.Styles.Add("otmGapUp", table_ep.Styles["NormalUp"]);
			table_ep.Styles.Add("distGapNorm", table_ep.Styles.Normal);
			table_ep.Styles.Add("distGapUp", table_ep.Styles["NormalUp"]);
			table_ep.Styles["NormalUp"].TextDirection = TextDirectionEnum.Up;
			table_ep.Styles.Editor.BackColor = settings.editorBackColor;
			table_ep.Styles.Editor.ForeColor = settings.editorForeColor;
			table_ep.Styles["otmGapNorm"].BackColor = settings.otmMissBackColor;
			table_ep.Styles["otmGapUp"].BackColor = settings.otmMissBackColor;
			table_ep.Styles["otmGapNorm"].ForeColor = settings.otmMissForeColor;
			table_ep.Styles["otmGapUp"].ForeColor = settings.otmMissForeColor;
			table_ep.Styles["distGapNorm"].BackColor = settings.distMissBackColor;
			table_ep.Styles["distGapUp"].BackColor = settings.distMissBackColor;
			table_ep.Styles["distGapNorm"].ForeColor = settings.distMissForeColor;
			table_ep.Styles["distGapUp"].ForeColor = settings.distMissForeColor;
			table_ep.Styles["Fixed2"].BackColor = settings.groupBackColor;
			table_ep.Styles["Fixed2"].ForeColor = settings.groupForeColor;

			formTable();
		}

		// Table related methods
		private void formTable() {
			if (settings.tableHorizontal) {
				formTable_horizontal();
			} else {
				formTable_vertical();
			}
		}

		private void formTable_horizontal() {
			// One column per point, added by fillTable; the rows are the quantities, tagged in UserData 0-6 as the
			// columns of the vertical layout are. Row 0 holds the point numbers.
			table_ep.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
			table_ep.AllowResizing = AllowResizingEnum.Both;

			table_ep.Cols.Count = 1;
			table_ep.Cols.Fixed = 1;
			table_ep.Rows.Count = 1;
			table_ep.Rows.Count = 7;
			table_ep.Rows.Fixed = 1;

			table_ep.Cols[0].AllowDragging = false;
			table_ep.Cols[0].AllowEditing = false;
			table_ep.Cols[0].Width = settings.rowWidth_6 + settings.rowWidth_num;
			table_ep.Cols[0].Style = table_ep.Styles.Fixed;

			string[] captions = { "", "Отметки профиля", "Рст. профиля", "ПК", "Отм. подвала", "Рст. подвала", "" };
			for (int i = 0; i < 7; i++) {
				table_ep.Rows[i].AllowDragging = i > 0;
				table_ep.Rows[i].AllowEditing = i > 0;
				table_ep.Rows[i].AllowMerging = false;
				table_ep.Rows[i].Height = i == 0 ? settings.rowHeight_hdr : settings.rowHeight_val;
				table_ep.Rows[i].UserData = i;
				table_ep[i, 0] = captions[i];
				if (i > 0 && i < 6)
					table_ep.Rows[i].Style = settings.textHorizontal ? table_ep.Styles.Normal : table_ep.Styles["NormalUp"];
			}
			table_ep.Rows[0].Style = table_ep.Styles.Fixed;
		}

		private void InitializeComponent() {
			this.components = new Container();
			this.table_ep = new C1FlexGrid();
			this.toolTip = new ToolTip(this.components);
			this.statusStrip_ep = new StatusStrip();
			this.menuStrip_ep = new MenuStrip();
			this.buttonPanel = new FlowLayoutPanel();
			this.exitBtn = new Button();
			this.toFileBtn = new Button();
			this.checkBtn = new Button();
			this.settingsBtn = new Button();
			this.helpBtn = new Button();
			this.findBtn = new Button();
			this.fullProfileBtn = new Button();
			this.undoBtn = new Button();
			this.redoBtn = new Button();
			this.saveFileDialog_Excel = new SaveFileDialog();
			this.openFileDialog_Excel = new OpenFileDialog();
			this.файлToolStripMenuItem = new ToolStripMenuItem();
			this.сохранитьСеансToolStripMenuItem = new ToolStripMenuItem();
			this.загрузитьСеансToolStripMenuItem = new ToolStripMenuItem();
			this.файлSeparator1 = new ToolStripSeparator();
			this.экспортВExcelToolStripMenuItem = new ToolStripMenuItem();
			this.импортИзExcelToolStripMenuItem = new ToolStripMenuItem();
			this.файлSeparator2 = new ToolStripSeparator();
			this.сохранитьФайлToolStripMenuItem = new ToolStripMenuItem();
			this.отрисоватьПолныйПрофильToolStripMenuItem = new ToolStripMenuItem();
			this.файлSeparator3 = new ToolStripSeparator();
			this.выходToolStripMenuItem = new ToolStripMenuItem();
			this.правкаToolStripMenuItem = new ToolStripMenuItem();
			this.отменитьToolStripMenuItem = new ToolStripMenuItem();
			this.восстановитьToolStripMenuItem = new ToolStripMenuItem();
			this.правкаSeparator1 = new ToolStripSeparator();
			this.удалитьКолонкуToolStripMenuItem = new ToolStripMenuItem();
			this.вставитьКолонкуДоToolStripMenuItem = new ToolStripMenuItem();
			this.вставитьКолонкуПослеToolStripMenuItem = new ToolStripMenuItem();
			this.очиститьКолонкуToolStripMenuItem = new ToolStripMenuItem();
			this.правкаSeparator2 = new ToolStripSeparator();
			this.удалитьЯчейкиToolStripMenuItem = new ToolStripMenuItem();
			this.очиститьЯчейкиToolStripMenuItem = new ToolStripMenuItem();
			this.вставитьЯчейкуДоToolStripMenuItem = new ToolStripMenuItem();
			this.вставитьЯчейкуПослеToolStripMenuItem = new ToolStripMenuItem();
			this.правкаSeparator3 = new ToolStripSeparator();
			this.сброситьДанныеПодвалаВПрофильToolStripMenuItem = new ToolStripMenuItem();
			this.поискToolStripMenuItem = new ToolStripMenuItem();
			this.сервисToolStripMenuItem = new ToolStripMenuItem();
			this.проверитьРассогласованиеToolStripMenuItem = new ToolStripMenuItem();
			this.настройкаToolStripMenuItem = new ToolStripMenuItem();
			this.помощьToolStripMenuItem = new ToolStripMenuItem();
			this.справкаToolStripMenuItem = new ToolStripMenuItem();
			((ISupportInitialize)this.table_ep).BeginInit();
			this.menuStrip_ep.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			base.SuspendLayout();
			this.сохранитьСеансToolStripMenuItem.Name = "сохранитьСеансToolStripMenuItem";
			this.сохранитьСеансToolStripMenuItem.Text = "Сохранить сеанс";
			this.сохранитьСеансToolStripMenuItem.Click += new EventHandler(this.сохранитьСеансToolStripMenuItem_Click);
			this.загрузитьСеансToolStripMenuItem.Name = "загрузитьСеансToolStripMenuItem";
			this.загрузитьСеансToolStripMenuItem.Text = "Загрузить сеанс";
			this.загрузитьСеансToolStripMenuItem.Click += new EventHandler(this.загрузитьСеансToolStripMenuItem_Click);
			this.экспортВExcelToolStripMenuItem.Name = "экспортВExcelToolStripMenuItem";
			this.экспортВExcelToolStripMenuItem.Text = "Экспорт в Excel";
			this.экспортВExcelToolStripMenuItem.Click += new EventHandler(this.экспортВExcelToolStripMenuItem_Click);
			this.импортИзExcelToolStripMenuItem.Name = "импортИзExcelToolStripMenuItem";
			this.импортИзExcelToolStripMenuItem.Text = "Импорт из Excel";
			this.импортИзExcelToolStripMenuItem.Click += new EventHandler(this.импортИзExcelToolStripMenuItem_Click);
			this.сохранитьФайлToolStripMenuItem.Name = "сохранитьФайлToolStripMenuItem";
			this.сохранитьФайлToolStripMenuItem.Text = "Сохранить файл";
			this.сохранитьФайлToolStripMenuItem.Click += new EventHandler(this.сохранитьФайлToolStripMenuItem_Click);
			this.отрисоватьПолныйПрофильToolStripMenuItem.Name = "отрисоватьПолныйПрофильToolStripMenuItem";
			this.отрисоватьПолныйПрофильToolStripMenuItem.Text = "Отрисовать полный профиль";
			this.отрисоватьПолныйПрофильToolStripMenuItem.Click += new EventHandler(this.отрисоватьПолныйПрофильToolStripMenuItem_Click);
			this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
			this.выходToolStripMenuItem.Text = "Выход";
			this.выходToolStripMenuItem.Click += new EventHandler(this.выходToolStripMenuItem_Click);
			this.файлToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.сохранитьСеансToolStripMenuItem, this.загрузитьСеансToolStripMenuItem, this.файлSeparator1, this.экспортВExcelToolStripMenuItem, this.импортИзExcelToolStripMenuItem, this.файлSeparator2, this.сохранитьФайлToolStripMenuItem, this.отрисоватьПолныйПрофильToolStripMenuItem, this.файлSeparator3, this.выходToolStripMenuItem });
			this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
			this.файлToolStripMenuItem.Text = "Файл";
			this.отменитьToolStripMenuItem.Name = "отменитьToolStripMenuItem";
			this.отменитьToolStripMenuItem.Text = "Отменить";
			this.отменитьToolStripMenuItem.Click += new EventHandler(this.отменитьToolStripMenuItem_Click);
			this.восстановитьToolStripMenuItem.Name = "восстановитьToolStripMenuItem";
			this.восстановитьToolStripMenuItem.Text = "Восстановить";
			this.восстановитьToolStripMenuItem.Click += new EventHandler(this.восстановитьToolStripMenuItem_Click);
			this.удалитьКолонкуToolStripMenuItem.Name = "удалитьКолонкуToolStripMenuItem";
			this.удалитьКолонкуToolStripMenuItem.Text = "Удалить колонку";
			this.удалитьКолонкуToolStripMenuItem.Click += new EventHandler(this.удалитьКолонкуToolStripMenuItem_Click);
			this.вставитьКолонкуДоToolStripMenuItem.Name = "вставитьКолонкуДоToolStripMenuItem";
			this.вставитьКолонкуДоToolStripMenuItem.Text = "Вставить колонку до";
			this.вставитьКолонкуДоToolStripMenuItem.Click += new EventHandler(this.вставитьКолонкуДоToolStripMenuItem_Click);
			this.вставитьКолонкуПослеToolStripMenuItem.Name = "вставитьКолонкуПослеToolStripMenuItem";
			this.вставитьКолонкуПослеToolStripMenuItem.Text = "Вставить колонку после";
			this.вставитьКолонкуПослеToolStripMenuItem.Click += new EventHandler(this.вставитьКолонкуПослеToolStripMenuItem_Click);
			this.очиститьКолонкуToolStripMenuItem.Name = "очиститьКолонкуToolStripMenuItem";
			this.очиститьКолонкуToolStripMenuItem.Text = "Очистить колонку";
			this.очиститьКолонкуToolStripMenuItem.Click += new EventHandler(this.очиститьКолонкуToolStripMenuItem_Click);
			this.удалитьЯчейкиToolStripMenuItem.Name = "удалитьЯчейкиToolStripMenuItem";
			this.удалитьЯчейкиToolStripMenuItem.Text = "Удалить ячейки";
			this.удалитьЯчейкиToolStripMenuItem.Click += new EventHandler(this.удалитьЯчейкиToolStripMenuItem_Click);
			this.очиститьЯчейкиToolStripMenuItem.Name = "очиститьЯчейкиToolStripMenuItem";
			this.очиститьЯчейкиToolStripMenuItem.Text = "Очистить ячейки";
			this.очиститьЯчейкиToolStripMenuItem.Click += new EventHandler(this.очиститьЯчейкиToolStripMenuItem_Click);
			this.вставитьЯчейкуДоToolStripMenuItem.Name = "вставитьЯчейкуДоToolStripMenuItem";
			this.вставитьЯчейкуДоToolStripMenuItem.Text = "Вставить ячейку до";
			this.вставитьЯчейкуДоToolStripMenuItem.Click += new EventHandler(this.вставитьЯчейкуДоToolStripMenuItem_Click);
			this.вставитьЯчейкуПослеToolStripMenuItem.Name = "вставитьЯчейкуПослеToolStripMenuItem";
			this.вставитьЯчейкуПослеToolStripMenuItem.Text = "Вставить ячейку после";
			this.вставитьЯчейкуПослеToolStripMenuItem.Click += new EventHandler(this.вставитьЯчейкуПослеToolStripMenuItem_Click);
			this.сброситьДанныеПодвалаВПрофильToolStripMenuItem.Name = "сброситьДанныеПодвалаВПрофильToolStripMenuItem";
			this.сброситьДанныеПодвалаВПрофильToolStripMenuItem.Text = "Сбросить данные подвала в профиль";
			this.сброситьДанныеПодвалаВПрофильToolStripMenuItem.Click += new EventHandler(this.сброситьДанныеПодвалаВПрофильToolStripMenuItem_Click);
			this.поискToolStripMenuItem.Name = "поискToolStripMenuItem";
			this.поискToolStripMenuItem.Text = "Поиск";
			this.поискToolStripMenuItem.Click += new EventHandler(this.поискToolStripMenuItem_Click);
			this.правкаToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.отменитьToolStripMenuItem, this.восстановитьToolStripMenuItem, this.правкаSeparator1, this.удалитьКолонкуToolStripMenuItem, this.вставитьКолонкуДоToolStripMenuItem, this.вставитьКолонкуПослеToolStripMenuItem, this.очиститьКолонкуToolStripMenuItem, this.правкаSeparator2, this.удалитьЯчейкиToolStripMenuItem, this.очиститьЯчейкиToolStripMenuItem, this.вставитьЯчейкуДоToolStripMenuItem, this.вставитьЯчейкуПослеToolStripMenuItem, this.правкаSeparator3, this.сброситьДанныеПодвалаВПрофильToolStripMenuItem, this.поискToolStripMenuItem });
			this.правкаToolStripMenuItem.Name = "правкаToolStripMenuItem";
			this.правкаToolStripMenuItem.Text = "Правка";
			this.проверитьРассогласованиеToolStripMenuItem.Name = "проверитьРассогласованиеToolStripMenuItem";
			this.проверитьРассогласованиеToolStripMenuItem.Text = "Проверить рассогласование";
			this.проверитьРассогласованиеToolStripMenuItem.Click += new EventHandler(this.проверитьРассогласованиеToolStripMenuItem_Click);
			this.настройкаToolStripMenuItem.Name = "настройкаToolStripMenuItem";
			this.настройкаToolStripMenuItem.Text = "Настройка";
			this.настройкаToolStripMenuItem.Click += new EventHandler(this.настройкаToolStripMenuItem_Click);
			this.сервисToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.проверитьРассогласованиеToolStripMenuItem, this.настройкаToolStripMenuItem });
			this.сервисToolStripMenuItem.Name = "сервисToolStripMenuItem";
			this.сервисToolStripMenuItem.Text = "Сервис";
			this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
			this.справкаToolStripMenuItem.Text = "Справка";
			this.справкаToolStripMenuItem.Click += new EventHandler(this.справкаToolStripMenuItem_Click);
			this.помощьToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.справкаToolStripMenuItem });
			this.помощьToolStripMenuItem.Name = "помощьToolStripMenuItem";
			this.помощьToolStripMenuItem.Text = "Справка";
			this.menuStrip_ep.Items.AddRange(new ToolStripItem[] { this.файлToolStripMenuItem, this.правкаToolStripMenuItem, this.сервисToolStripMenuItem, this.помощьToolStripMenuItem });
			this.menuStrip_ep.Location = new System.Drawing.Point(0, 0);
			this.menuStrip_ep.Name = "menuStrip_ep";
			this.menuStrip_ep.TabIndex = 0;
			this.buttonPanel.Controls.AddRange(new Control[] { this.undoBtn, this.redoBtn, this.checkBtn, this.findBtn, this.toFileBtn, this.fullProfileBtn, this.settingsBtn, this.helpBtn, this.exitBtn });
			this.buttonPanel.Dock = DockStyle.Top;
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.AutoSize = true;
			this.buttonPanel.TabIndex = 1;
			this.button(this.undoBtn, "undoBtn", "Отменить", new EventHandler(this.undoBtn_Click));
			this.button(this.redoBtn, "redoBtn", "Вернуть", new EventHandler(this.redoBtn_Click));
			this.button(this.checkBtn, "checkBtn", "Проверить", new EventHandler(this.checkBtn_Click));
			this.button(this.findBtn, "findBtn", "Поиск", new EventHandler(this.findBtn_Click));
			this.button(this.toFileBtn, "toFileBtn", "В файл", new EventHandler(this.toFileBtn_Click));
			this.button(this.fullProfileBtn, "fullProfileBtn", "Полный профиль", new EventHandler(this.fullProfileBtn_Click));
			this.button(this.settingsBtn, "settingsBtn", "Настройка", new EventHandler(this.settingsBtn_Click));
			this.button(this.helpBtn, "helpBtn", "Справка", new EventHandler(this.helpBtn_Click));
			this.button(this.exitBtn, "exitBtn", "Выход", new EventHandler(this.exitBtn_Click));
			this.undoBtn.Enabled = false;
			this.redoBtn.Enabled = false;
			this.отменитьToolStripMenuItem.Enabled = false;
			this.восстановитьToolStripMenuItem.Enabled = false;
			this.table_ep.AllowSorting = AllowSortingEnum.None;
			this.table_ep.Dock = DockStyle.Fill;
			this.table_ep.Name = "table_ep";
			this.table_ep.SelectionMode = SelectionModeEnum.CellRange;
			this.table_ep.TabIndex = 2;
			this.table_ep.Resize += new EventHandler(this.table_ep_Resize);
			this.table_ep.MouseMove += new MouseEventHandler(this.table_ep_MouseMove);
			this.table_ep.SetupEditor += new RowColEventHandler(this.table_ep_SetupEditor);
			this.table_ep.ValidateEdit += new ValidateEditEventHandler(this.table_ep_ValidateEdit);
			this.statusStrip_ep.Name = "statusStrip_ep";
			this.statusStrip_ep.TabIndex = 3;
			this.saveFileDialog_Excel.DefaultExt = "xls";
			this.saveFileDialog_Excel.Filter = "Книга Excel (*.xls)|*.xls";
			this.openFileDialog_Excel.DefaultExt = "xls";
			this.openFileDialog_Excel.Filter = "Книга Excel (*.xls)|*.xls";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(640, 480);
			base.Controls.Add(this.table_ep);
			base.Controls.Add(this.buttonPanel);
			base.Controls.Add(this.menuStrip_ep);
			base.Controls.Add(this.statusStrip_ep);
			base.MainMenuStrip = this.menuStrip_ep;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			base.Name = "EditProfForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Редактор профиля";
			base.FormClosing += new FormClosingEventHandler(this.EditProfForm_FormClosing);
			((ISupportInitialize)this.table_ep).EndInit();
			this.menuStrip_ep.ResumeLayout(false);
			this.menuStrip_ep.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void button(Button b, string name, string text, EventHandler click) {
			b.AutoSize = true;
			b.Name = name;
			b.Text = text;
			b.Click += click;
		}
	}
}
