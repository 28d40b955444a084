namespace SggCreator
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.открытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.редактированиеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.копированиеСтрокиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.удалениеСтрокиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вставкаСтрокиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.проверкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OKbutton = new System.Windows.Forms.Button();
            this.CANCELbutton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SggTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SggTable)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлXMLToolStripMenuItem,
            this.редактированиеToolStripMenuItem,
            this.проверкаToolStripMenuItem,
            this.справкаToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(974, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлXMLToolStripMenuItem
            // 
            this.файлXMLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.открытьToolStripMenuItem,
            this.сохранитьToolStripMenuItem});
            this.файлXMLToolStripMenuItem.Name = "файлXMLToolStripMenuItem";
            this.файлXMLToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.файлXMLToolStripMenuItem.Text = "Файл XML";
            // 
            // открытьToolStripMenuItem
            // 
            this.открытьToolStripMenuItem.Name = "открытьToolStripMenuItem";
            this.открытьToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.открытьToolStripMenuItem.Text = "Открыть";
            this.открытьToolStripMenuItem.Click += new System.EventHandler(this.открытьToolStripMenuItem_Click);
            // 
            // сохранитьToolStripMenuItem
            // 
            this.сохранитьToolStripMenuItem.Name = "сохранитьToolStripMenuItem";
            this.сохранитьToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.сохранитьToolStripMenuItem.Text = "Сохранить";
            this.сохранитьToolStripMenuItem.Click += new System.EventHandler(this.сохранитьToolStripMenuItem_Click);
            // 
            // редактированиеToolStripMenuItem
            // 
            this.редактированиеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.копированиеСтрокиToolStripMenuItem,
            this.удалениеСтрокиToolStripMenuItem,
            this.вставкаСтрокиToolStripMenuItem});
            this.редактированиеToolStripMenuItem.Name = "редактированиеToolStripMenuItem";
            this.редактированиеToolStripMenuItem.Size = new System.Drawing.Size(108, 20);
            this.редактированиеToolStripMenuItem.Text = "Редактирование";
            // 
            // копированиеСтрокиToolStripMenuItem
            // 
            this.копированиеСтрокиToolStripMenuItem.Name = "копированиеСтрокиToolStripMenuItem";
            this.копированиеСтрокиToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.копированиеСтрокиToolStripMenuItem.Text = "Копирование строки";
            this.копированиеСтрокиToolStripMenuItem.Click += new System.EventHandler(this.копированиеСтрокиToolStripMenuItem_Click);
            // 
            // удалениеСтрокиToolStripMenuItem
            // 
            this.удалениеСтрокиToolStripMenuItem.Name = "удалениеСтрокиToolStripMenuItem";
            this.удалениеСтрокиToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.удалениеСтрокиToolStripMenuItem.Text = "Удаление строки";
            this.удалениеСтрокиToolStripMenuItem.Click += new System.EventHandler(this.удалениеСтрокиToolStripMenuItem_Click);
            // 
            // вставкаСтрокиToolStripMenuItem
            // 
            this.вставкаСтрокиToolStripMenuItem.Enabled = false;
            this.вставкаСтрокиToolStripMenuItem.Name = "вставкаСтрокиToolStripMenuItem";
            this.вставкаСтрокиToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.вставкаСтрокиToolStripMenuItem.Text = "Вставка строки";
            this.вставкаСтрокиToolStripMenuItem.Click += new System.EventHandler(this.вставкаСтрокиToolStripMenuItem_Click);
            // 
            // проверкаToolStripMenuItem
            // 
            this.проверкаToolStripMenuItem.Name = "проверкаToolStripMenuItem";
            this.проверкаToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.проверкаToolStripMenuItem.Text = "Проверка";
            this.проверкаToolStripMenuItem.Click += new System.EventHandler(this.проверкаToolStripMenuItem_Click);
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            this.справкаToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.справкаToolStripMenuItem.Text = "Справка";
            // 
            // OKbutton
            // 
            this.OKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OKbutton.Location = new System.Drawing.Point(409, 489);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 2;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // CANCELbutton
            // 
            this.CANCELbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CANCELbutton.Location = new System.Drawing.Point(490, 489);
            this.CANCELbutton.Name = "CANCELbutton";
            this.CANCELbutton.Size = new System.Drawing.Size(75, 23);
            this.CANCELbutton.TabIndex = 3;
            this.CANCELbutton.Text = "Отмена";
            this.CANCELbutton.UseVisualStyleBackColor = true;
            this.CANCELbutton.Click += new System.EventHandler(this.CANCELbutton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.FileName = "SGG.xml";
            this.openFileDialog1.Filter = "Файлы XML|*.xml";
            this.openFileDialog1.Title = "Выбор файла СГГ";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.FileName = "SGG.xml";
            this.saveFileDialog1.Filter = "Файлы XML|*.xml";
            this.saveFileDialog1.Title = "Сохранение файла СГГ";
            // 
            // SggTable
            // 
            this.SggTable.AllowAddNew = true;
            this.SggTable.AllowDelete = true;
            this.SggTable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.SggTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SggTable.ColumnInfo = resources.GetString("SggTable.ColumnInfo");
            this.SggTable.Location = new System.Drawing.Point(12, 27);
            this.SggTable.Name = "SggTable";
            this.SggTable.Rows.Count = 1;
            this.SggTable.Rows.DefaultSize = 19;
            this.SggTable.Rows.MaxSize = 45;
            this.SggTable.Rows.MinSize = 45;
            this.SggTable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.SggTable.Size = new System.Drawing.Size(950, 447);
            this.SggTable.StyleInfo = resources.GetString("SggTable.StyleInfo");
            this.SggTable.TabIndex = 1;
            this.SggTable.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.SggTable_AfterAddRow);
            this.SggTable.AfterDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.SggTable_AfterDeleteRow);
            this.SggTable.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.SggTable_AfterDragRow);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 527);
            this.Controls.Add(this.CANCELbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.SggTable);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Создание СГГ";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SggTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem проверкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem открытьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сохранитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem редактированиеToolStripMenuItem;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button CANCELbutton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem копированиеСтрокиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem удалениеСтрокиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem вставкаСтрокиToolStripMenuItem;
        public C1.Win.C1FlexGrid.C1FlexGrid SggTable;
    }
}
