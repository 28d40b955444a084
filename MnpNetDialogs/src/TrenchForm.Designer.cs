namespace MnpNetDialogs
{
    partial class TrenchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrenchForm));
            this.OKButton = new System.Windows.Forms.Button();
            this.CanButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.SectionPage = new System.Windows.Forms.TabPage();
            this.trueWidthCheckBox = new System.Windows.Forms.CheckBox();
            this.sectAllButton = new System.Windows.Forms.RadioButton();
            this.sectWidthButton = new System.Windows.Forms.RadioButton();
            this.sectUklonButton = new System.Windows.Forms.RadioButton();
            this.sectTypeButton = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.razrabCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.dataGridViewSection = new System.Windows.Forms.DataGridView();
            this.StartCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartCol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndCol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.UklonCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BotWidthCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DeepMinColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeepMidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeepMaxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContextMenuItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemJoinPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemJoinNext = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemMultiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemProjectMode = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemReportMode = new System.Windows.Forms.ToolStripMenuItem();
            this.GruntPage = new System.Windows.Forms.TabPage();
            this.zonesByIgeButton = new System.Windows.Forms.Button();
            this.dataGridViewGrunt = new System.Windows.Forms.DataGridView();
            this.StartColg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartColg = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndColg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndColg = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthColg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GruntCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RazrabPage = new System.Windows.Forms.TabPage();
            this.razrPrepareСheckBox = new System.Windows.Forms.CheckBox();
            this.razrabotkaAllSubTabButton = new System.Windows.Forms.RadioButton();
            this.zasypSubTabButton = new System.Windows.Forms.RadioButton();
            this.razrSubTabButton = new System.Windows.Forms.RadioButton();
            this.dataGridViewRazrab = new System.Windows.Forms.DataGridView();
            this.StartColr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartColr = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndColr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndColr = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthColr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RazrabCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PreparyTopCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PreparyTopHCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PreparyCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ZasypCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AnkerCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PodsypPage = new System.Windows.Forms.TabPage();
            this.dataGridViewPodsyp = new System.Windows.Forms.DataGridView();
            this.StartColp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartColp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndColp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndColp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthColp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubstGruntCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SubstCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PodsypGruntCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PodsypCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrisypGruntCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PrisypCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TampingPage = new System.Windows.Forms.TabPage();
            this.dataGridViewTamping = new System.Windows.Forms.DataGridView();
            this.StartColt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartColt = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndColt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndColt = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthColt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThinkCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsolatCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TampReflThickCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TampPrisypGruntCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TampingCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StonePage = new System.Windows.Forms.TabPage();
            this.dataGridViewStone = new System.Windows.Forms.DataGridView();
            this.StartColStn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartColStn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndColStn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndColStn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthColStn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoneDensityCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LevellingPage = new System.Windows.Forms.TabPage();
            this.dataGridViewLevelling = new System.Windows.Forms.DataGridView();
            this.StartColLev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartColLev = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndColLev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndColLev = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthColLev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LevTypeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LevGruntTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LevStepCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BottomPreparePage = new System.Windows.Forms.TabPage();
            this.dataGridViewBottomPrepare = new System.Windows.Forms.DataGridView();
            this.StartColBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartColBP = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndColBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndColBP = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthColBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BPLugKCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BPZasypGruntCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BPZasypKCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.CategoryComboBox = new System.Windows.Forms.ComboBox();
            this.dataGridViewAdd = new System.Windows.Forms.DataGridView();
            this.StartCola = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectStartCola = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EndCola = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectEndCola = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LengthCola = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DeepRangeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeepRangeEditCol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.InsertButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.JoinPrevButton = new System.Windows.Forms.Button();
            this.JoinNextButton = new System.Windows.Forms.Button();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.SectionPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSection)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.GruntPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGrunt)).BeginInit();
            this.RazrabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRazrab)).BeginInit();
            this.PodsypPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPodsyp)).BeginInit();
            this.TampingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTamping)).BeginInit();
            this.StonePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStone)).BeginInit();
            this.LevellingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLevelling)).BeginInit();
            this.BottomPreparePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBottomPrepare)).BeginInit();
            this.AddPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(319, 493);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CanButton
            // 
            this.CanButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanButton.Location = new System.Drawing.Point(400, 493);
            this.CanButton.Name = "CanButton";
            this.CanButton.Size = new System.Drawing.Size(75, 23);
            this.CanButton.TabIndex = 1;
            this.CanButton.Text = "Отмена";
            this.CanButton.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.SectionPage);
            this.tabControl.Controls.Add(this.GruntPage);
            this.tabControl.Controls.Add(this.RazrabPage);
            this.tabControl.Controls.Add(this.PodsypPage);
            this.tabControl.Controls.Add(this.TampingPage);
            this.tabControl.Controls.Add(this.StonePage);
            this.tabControl.Controls.Add(this.LevellingPage);
            this.tabControl.Controls.Add(this.BottomPreparePage);
            this.tabControl.Controls.Add(this.AddPage);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(770, 446);
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // SectionPage
            // 
            this.SectionPage.Controls.Add(this.trueWidthCheckBox);
            this.SectionPage.Controls.Add(this.sectAllButton);
            this.SectionPage.Controls.Add(this.sectWidthButton);
            this.SectionPage.Controls.Add(this.sectUklonButton);
            this.SectionPage.Controls.Add(this.sectTypeButton);
            this.SectionPage.Controls.Add(this.label2);
            this.SectionPage.Controls.Add(this.razrabCategoryComboBox);
            this.SectionPage.Controls.Add(this.dataGridViewSection);
            this.SectionPage.Location = new System.Drawing.Point(4, 22);
            this.SectionPage.Name = "SectionPage";
            this.SectionPage.Size = new System.Drawing.Size(762, 420);
            this.SectionPage.TabIndex = 0;
            this.SectionPage.Text = "Сечение";
            this.SectionPage.UseVisualStyleBackColor = true;
            // 
            // trueWidthCheckBox
            // 
            this.trueWidthCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trueWidthCheckBox.AutoSize = true;
            this.trueWidthCheckBox.Location = new System.Drawing.Point(281, 400);
            this.trueWidthCheckBox.Name = "trueWidthCheckBox";
            this.trueWidthCheckBox.Size = new System.Drawing.Size(149, 17);
            this.trueWidthCheckBox.TabIndex = 10;
            this.trueWidthCheckBox.Text = "Шир. дна с учетом углов";
            this.trueWidthCheckBox.UseVisualStyleBackColor = true;
            this.trueWidthCheckBox.CheckedChanged += new System.EventHandler(this.trueWidthCheckBox_CheckedChanged);
            // 
            // sectAllButton
            // 
            this.sectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sectAllButton.AutoSize = true;
            this.sectAllButton.Location = new System.Drawing.Point(212, 399);
            this.sectAllButton.Name = "sectAllButton";
            this.sectAllButton.Size = new System.Drawing.Size(44, 17);
            this.sectAllButton.TabIndex = 9;
            this.sectAllButton.TabStop = true;
            this.sectAllButton.Text = "Всё";
            this.sectAllButton.UseVisualStyleBackColor = true;
            this.sectAllButton.CheckedChanged += new System.EventHandler(this.sectAllButton_CheckedChanged);
            // 
            // sectWidthButton
            // 
            this.sectWidthButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sectWidthButton.AutoSize = true;
            this.sectWidthButton.Location = new System.Drawing.Point(142, 399);
            this.sectWidthButton.Name = "sectWidthButton";
            this.sectWidthButton.Size = new System.Drawing.Size(64, 17);
            this.sectWidthButton.TabIndex = 8;
            this.sectWidthButton.TabStop = true;
            this.sectWidthButton.Text = "Ширина";
            this.sectWidthButton.UseVisualStyleBackColor = true;
            this.sectWidthButton.CheckedChanged += new System.EventHandler(this.sectWidthButton_CheckedChanged);
            // 
            // sectUklonButton
            // 
            this.sectUklonButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sectUklonButton.AutoSize = true;
            this.sectUklonButton.Location = new System.Drawing.Point(72, 399);
            this.sectUklonButton.Name = "sectUklonButton";
            this.sectUklonButton.Size = new System.Drawing.Size(64, 17);
            this.sectUklonButton.TabIndex = 7;
            this.sectUklonButton.TabStop = true;
            this.sectUklonButton.Text = "Откосы";
            this.sectUklonButton.UseVisualStyleBackColor = true;
            this.sectUklonButton.CheckedChanged += new System.EventHandler(this.sectUklonButton_CheckedChanged);
            // 
            // sectTypeButton
            // 
            this.sectTypeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sectTypeButton.AutoSize = true;
            this.sectTypeButton.Location = new System.Drawing.Point(9, 399);
            this.sectTypeButton.Name = "sectTypeButton";
            this.sectTypeButton.Size = new System.Drawing.Size(57, 17);
            this.sectTypeButton.TabIndex = 6;
            this.sectTypeButton.TabStop = true;
            this.sectTypeButton.Text = "Схема";
            this.sectTypeButton.UseVisualStyleBackColor = true;
            this.sectTypeButton.CheckedChanged += new System.EventHandler(this.sectTypeButton_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(450, 400);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Категория траншеи:";
            // 
            // razrabCategoryComboBox
            // 
            this.razrabCategoryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.razrabCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.razrabCategoryComboBox.FormattingEnabled = true;
            this.razrabCategoryComboBox.Items.AddRange(new object[] {
            "Стандартная",
            "Ремонтная",
            "Демонтаж"});
            this.razrabCategoryComboBox.Location = new System.Drawing.Point(565, 396);
            this.razrabCategoryComboBox.Name = "razrabCategoryComboBox";
            this.razrabCategoryComboBox.Size = new System.Drawing.Size(121, 21);
            this.razrabCategoryComboBox.TabIndex = 4;
            this.razrabCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.razrabCategoryComboBox_SelectedIndexChanged);
            // 
            // dataGridViewSection
            // 
            this.dataGridViewSection.AllowUserToAddRows = false;
            this.dataGridViewSection.AllowUserToDeleteRows = false;
            this.dataGridViewSection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartCol,
            this.SelectStartCol,
            this.EndCol,
            this.SelectEndCol,
            this.LengthCol,
            this.TypeCol,
            this.UklonCol,
            this.BotWidthCol,
            this.DeepMinColumn,
            this.DeepMidColumn,
            this.DeepMaxColumn});
            this.dataGridViewSection.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewSection.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewSection.Name = "dataGridViewSection";
            this.dataGridViewSection.Size = new System.Drawing.Size(756, 387);
            this.dataGridViewSection.TabIndex = 3;
            this.dataGridViewSection.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSection_CellValueChanged);
            this.dataGridViewSection.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewSection_CellValidating);
            this.dataGridViewSection.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSection_CellMouseEnter);
            this.dataGridViewSection.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSection_CellEndEdit);
            this.dataGridViewSection.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSection_CellClick);
            this.dataGridViewSection.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewSection_EditingControlShowing);
            this.dataGridViewSection.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewSection_CurrentCellDirtyStateChanged);
            this.dataGridViewSection.SelectionChanged += new System.EventHandler(this.dataGridViewSection_SelectionChanged);
            // 
            // StartCol
            // 
            this.StartCol.HeaderText = "Начало";
            this.StartCol.MinimumWidth = 50;
            this.StartCol.Name = "StartCol";
            this.StartCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartCol
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartCol.DefaultCellStyle = dataGridViewCellStyle1;
            this.SelectStartCol.HeaderText = "";
            this.SelectStartCol.Name = "SelectStartCol";
            this.SelectStartCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartCol.Text = "...";
            this.SelectStartCol.UseColumnTextForButtonValue = true;
            this.SelectStartCol.Width = 22;
            // 
            // EndCol
            // 
            this.EndCol.HeaderText = "Конец";
            this.EndCol.MinimumWidth = 50;
            this.EndCol.Name = "EndCol";
            this.EndCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndCol
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.SelectEndCol.HeaderText = "";
            this.SelectEndCol.Name = "SelectEndCol";
            this.SelectEndCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndCol.Text = "...";
            this.SelectEndCol.UseColumnTextForButtonValue = true;
            this.SelectEndCol.Width = 22;
            // 
            // LengthCol
            // 
            this.LengthCol.HeaderText = "Длина, м";
            this.LengthCol.MinimumWidth = 25;
            this.LengthCol.Name = "LengthCol";
            this.LengthCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthCol.Width = 70;
            // 
            // TypeCol
            // 
            this.TypeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TypeCol.DefaultCellStyle = dataGridViewCellStyle3;
            this.TypeCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.TypeCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TypeCol.HeaderText = "Схема разработки";
            this.TypeCol.MinimumWidth = 70;
            this.TypeCol.Name = "TypeCol";
            this.TypeCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // UklonCol
            // 
            this.UklonCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.UklonCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UklonCol.HeaderText = "Откосы";
            this.UklonCol.MinimumWidth = 50;
            this.UklonCol.Name = "UklonCol";
            this.UklonCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // BotWidthCol
            // 
            this.BotWidthCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BotWidthCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BotWidthCol.HeaderText = "Ширина дна";
            this.BotWidthCol.MinimumWidth = 50;
            this.BotWidthCol.Name = "BotWidthCol";
            this.BotWidthCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DeepMinColumn
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.DeepMinColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.DeepMinColumn.HeaderText = "Глуб. мин";
            this.DeepMinColumn.Name = "DeepMinColumn";
            this.DeepMinColumn.ReadOnly = true;
            this.DeepMinColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeepMinColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DeepMinColumn.Width = 40;
            // 
            // DeepMidColumn
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.DeepMidColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.DeepMidColumn.HeaderText = "Глуб. сред";
            this.DeepMidColumn.Name = "DeepMidColumn";
            this.DeepMidColumn.ReadOnly = true;
            this.DeepMidColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeepMidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DeepMidColumn.Width = 40;
            // 
            // DeepMaxColumn
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.DeepMaxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.DeepMaxColumn.HeaderText = "Глуб. макс";
            this.DeepMaxColumn.Name = "DeepMaxColumn";
            this.DeepMaxColumn.ReadOnly = true;
            this.DeepMaxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeepMaxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DeepMaxColumn.Width = 40;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuItemFilter,
            this.ContextMenuItemShow,
            this.ContextMenuItemJoinPrev,
            this.ContextMenuItemJoinNext,
            this.ContextMenuItemMultiEdit,
            this.ContextMenuItemUndo,
            this.ContextMenuItemProjectMode,
            this.ContextMenuItemReportMode});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(248, 202);
            // 
            // ContextMenuItemFilter
            // 
            this.ContextMenuItemFilter.Name = "ContextMenuItemFilter";
            this.ContextMenuItemFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.ContextMenuItemFilter.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemFilter.Text = "Фильтр";
            this.ContextMenuItemFilter.Click += new System.EventHandler(this.ContextMenuItemFilter_Click);
            // 
            // ContextMenuItemShow
            // 
            this.ContextMenuItemShow.Name = "ContextMenuItemShow";
            this.ContextMenuItemShow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ContextMenuItemShow.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemShow.Text = "Показать";
            this.ContextMenuItemShow.Click += new System.EventHandler(this.ContextMenuItemShow_Click);
            // 
            // ContextMenuItemJoinPrev
            // 
            this.ContextMenuItemJoinPrev.Name = "ContextMenuItemJoinPrev";
            this.ContextMenuItemJoinPrev.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemJoinPrev.Text = "Слить с предыдущей";
            this.ContextMenuItemJoinPrev.Click += new System.EventHandler(this.ContextMenuItemJoinPrev_Click);
            // 
            // ContextMenuItemJoinNext
            // 
            this.ContextMenuItemJoinNext.Name = "ContextMenuItemJoinNext";
            this.ContextMenuItemJoinNext.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemJoinNext.Text = "Слить со следующей";
            this.ContextMenuItemJoinNext.Click += new System.EventHandler(this.ContextMenuItemJoinNext_Click);
            // 
            // ContextMenuItemMultiEdit
            // 
            this.ContextMenuItemMultiEdit.Name = "ContextMenuItemMultiEdit";
            this.ContextMenuItemMultiEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.ContextMenuItemMultiEdit.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemMultiEdit.Text = "Редактир. несколько";
            this.ContextMenuItemMultiEdit.Click += new System.EventHandler(this.ContextMenuItemMultiEdit_Click);
            // 
            // ContextMenuItemUndo
            // 
            this.ContextMenuItemUndo.Name = "ContextMenuItemUndo";
            this.ContextMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.ContextMenuItemUndo.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemUndo.Text = "Отмена";
            this.ContextMenuItemUndo.Click += new System.EventHandler(this.ContextMenuItemUndo_Click);
            // 
            // ContextMenuItemProjectMode
            // 
            this.ContextMenuItemProjectMode.Name = "ContextMenuItemProjectMode";
            this.ContextMenuItemProjectMode.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.ContextMenuItemProjectMode.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemProjectMode.Text = "Режим отчёта";
            this.ContextMenuItemProjectMode.Visible = false;
            this.ContextMenuItemProjectMode.Click += new System.EventHandler(this.ContextMenuItemProjectMode_Click);
            // 
            // ContextMenuItemReportMode
            // 
            this.ContextMenuItemReportMode.Name = "ContextMenuItemReportMode";
            this.ContextMenuItemReportMode.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.ContextMenuItemReportMode.Size = new System.Drawing.Size(247, 22);
            this.ContextMenuItemReportMode.Text = "Режим проектирования";
            this.ContextMenuItemReportMode.Visible = false;
            this.ContextMenuItemReportMode.Click += new System.EventHandler(this.ContextMenuItemReportMode_Click);
            // 
            // GruntPage
            // 
            this.GruntPage.Controls.Add(this.zonesByIgeButton);
            this.GruntPage.Controls.Add(this.dataGridViewGrunt);
            this.GruntPage.Location = new System.Drawing.Point(4, 22);
            this.GruntPage.Name = "GruntPage";
            this.GruntPage.Size = new System.Drawing.Size(762, 420);
            this.GruntPage.TabIndex = 1;
            this.GruntPage.Text = "Грунты";
            this.GruntPage.UseVisualStyleBackColor = true;
            // 
            // zonesByIgeButton
            // 
            this.zonesByIgeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.zonesByIgeButton.Location = new System.Drawing.Point(286, 394);
            this.zonesByIgeButton.Name = "zonesByIgeButton";
            this.zonesByIgeButton.Size = new System.Drawing.Size(191, 23);
            this.zonesByIgeButton.TabIndex = 6;
            this.zonesByIgeButton.Text = "Пересчитать участки по ИГЭ";
            this.zonesByIgeButton.UseVisualStyleBackColor = true;
            this.zonesByIgeButton.Click += new System.EventHandler(this.zonesByIgeButton_Click);
            // 
            // dataGridViewGrunt
            // 
            this.dataGridViewGrunt.AllowUserToAddRows = false;
            this.dataGridViewGrunt.AllowUserToDeleteRows = false;
            this.dataGridViewGrunt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGrunt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGrunt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartColg,
            this.SelectStartColg,
            this.EndColg,
            this.SelectEndColg,
            this.LengthColg,
            this.GruntCol});
            this.dataGridViewGrunt.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewGrunt.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewGrunt.Name = "dataGridViewGrunt";
            this.dataGridViewGrunt.Size = new System.Drawing.Size(756, 385);
            this.dataGridViewGrunt.TabIndex = 3;
            this.dataGridViewGrunt.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewGrunt_CellValidating);
            this.dataGridViewGrunt.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGrunt_CellMouseEnter);
            this.dataGridViewGrunt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGrunt_CellEndEdit);
            this.dataGridViewGrunt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGrunt_CellClick);
            this.dataGridViewGrunt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewGrunt_EditingControlShowing);
            this.dataGridViewGrunt.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewGrunt_CurrentCellDirtyStateChanged);
            this.dataGridViewGrunt.SelectionChanged += new System.EventHandler(this.dataGridViewGrunt_SelectionChanged);
            // 
            // StartColg
            // 
            this.StartColg.HeaderText = "Начало";
            this.StartColg.MinimumWidth = 50;
            this.StartColg.Name = "StartColg";
            this.StartColg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartColg
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartColg.DefaultCellStyle = dataGridViewCellStyle7;
            this.SelectStartColg.HeaderText = "";
            this.SelectStartColg.Name = "SelectStartColg";
            this.SelectStartColg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartColg.Text = "...";
            this.SelectStartColg.UseColumnTextForButtonValue = true;
            this.SelectStartColg.Width = 22;
            // 
            // EndColg
            // 
            this.EndColg.HeaderText = "Конец";
            this.EndColg.MinimumWidth = 50;
            this.EndColg.Name = "EndColg";
            this.EndColg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndColg
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndColg.DefaultCellStyle = dataGridViewCellStyle8;
            this.SelectEndColg.HeaderText = "";
            this.SelectEndColg.Name = "SelectEndColg";
            this.SelectEndColg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndColg.Text = "...";
            this.SelectEndColg.UseColumnTextForButtonValue = true;
            this.SelectEndColg.Width = 22;
            // 
            // LengthColg
            // 
            this.LengthColg.HeaderText = "Длина, м";
            this.LengthColg.MinimumWidth = 25;
            this.LengthColg.Name = "LengthColg";
            this.LengthColg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthColg.Width = 70;
            // 
            // GruntCol
            // 
            this.GruntCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.GruntCol.DefaultCellStyle = dataGridViewCellStyle9;
            this.GruntCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.GruntCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GruntCol.HeaderText = "Вид грунта";
            this.GruntCol.MinimumWidth = 50;
            this.GruntCol.Name = "GruntCol";
            // 
            // RazrabPage
            // 
            this.RazrabPage.Controls.Add(this.razrPrepareСheckBox);
            this.RazrabPage.Controls.Add(this.razrabotkaAllSubTabButton);
            this.RazrabPage.Controls.Add(this.zasypSubTabButton);
            this.RazrabPage.Controls.Add(this.razrSubTabButton);
            this.RazrabPage.Controls.Add(this.dataGridViewRazrab);
            this.RazrabPage.Location = new System.Drawing.Point(4, 22);
            this.RazrabPage.Name = "RazrabPage";
            this.RazrabPage.Size = new System.Drawing.Size(762, 420);
            this.RazrabPage.TabIndex = 3;
            this.RazrabPage.Text = "Разработка, засыпка";
            this.RazrabPage.UseVisualStyleBackColor = true;
            // 
            // razrPrepareСheckBox
            // 
            this.razrPrepareСheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.razrPrepareСheckBox.AutoSize = true;
            this.razrPrepareСheckBox.Location = new System.Drawing.Point(673, 399);
            this.razrPrepareСheckBox.Name = "razrPrepareСheckBox";
            this.razrPrepareСheckBox.Size = new System.Drawing.Size(86, 17);
            this.razrPrepareСheckBox.TabIndex = 15;
            this.razrPrepareСheckBox.Text = "Подготовка";
            this.razrPrepareСheckBox.UseVisualStyleBackColor = true;
            this.razrPrepareСheckBox.CheckedChanged += new System.EventHandler(this.razrPrepareСheckBox_CheckedChanged);
            // 
            // razrabotkaAllSubTabButton
            // 
            this.razrabotkaAllSubTabButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.razrabotkaAllSubTabButton.AutoSize = true;
            this.razrabotkaAllSubTabButton.Location = new System.Drawing.Point(178, 399);
            this.razrabotkaAllSubTabButton.Name = "razrabotkaAllSubTabButton";
            this.razrabotkaAllSubTabButton.Size = new System.Drawing.Size(44, 17);
            this.razrabotkaAllSubTabButton.TabIndex = 14;
            this.razrabotkaAllSubTabButton.TabStop = true;
            this.razrabotkaAllSubTabButton.Text = "Всё";
            this.razrabotkaAllSubTabButton.UseVisualStyleBackColor = true;
            this.razrabotkaAllSubTabButton.CheckedChanged += new System.EventHandler(this.razrabotkaAllSubTabButton_CheckedChanged);
            // 
            // zasypSubTabButton
            // 
            this.zasypSubTabButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zasypSubTabButton.AutoSize = true;
            this.zasypSubTabButton.Location = new System.Drawing.Point(100, 399);
            this.zasypSubTabButton.Name = "zasypSubTabButton";
            this.zasypSubTabButton.Size = new System.Drawing.Size(70, 17);
            this.zasypSubTabButton.TabIndex = 12;
            this.zasypSubTabButton.TabStop = true;
            this.zasypSubTabButton.Text = "Засыпка";
            this.zasypSubTabButton.UseVisualStyleBackColor = true;
            this.zasypSubTabButton.CheckedChanged += new System.EventHandler(this.zasypSubTabButton_CheckedChanged);
            // 
            // razrSubTabButton
            // 
            this.razrSubTabButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.razrSubTabButton.AutoSize = true;
            this.razrSubTabButton.Location = new System.Drawing.Point(9, 399);
            this.razrSubTabButton.Name = "razrSubTabButton";
            this.razrSubTabButton.Size = new System.Drawing.Size(85, 17);
            this.razrSubTabButton.TabIndex = 11;
            this.razrSubTabButton.TabStop = true;
            this.razrSubTabButton.Text = "Разработка";
            this.razrSubTabButton.UseVisualStyleBackColor = true;
            this.razrSubTabButton.CheckedChanged += new System.EventHandler(this.razrSubTabButton_CheckedChanged);
            // 
            // dataGridViewRazrab
            // 
            this.dataGridViewRazrab.AllowUserToAddRows = false;
            this.dataGridViewRazrab.AllowUserToDeleteRows = false;
            this.dataGridViewRazrab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRazrab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRazrab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartColr,
            this.SelectStartColr,
            this.EndColr,
            this.SelectEndColr,
            this.LengthColr,
            this.RazrabCol,
            this.PreparyTopCol,
            this.PreparyTopHCol,
            this.PreparyCol,
            this.ZasypCol,
            this.AnkerCol});
            this.dataGridViewRazrab.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewRazrab.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewRazrab.Name = "dataGridViewRazrab";
            this.dataGridViewRazrab.Size = new System.Drawing.Size(756, 390);
            this.dataGridViewRazrab.TabIndex = 4;
            this.dataGridViewRazrab.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRazrab_CellValueChanged);
            this.dataGridViewRazrab.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewRazrab_CellValidating);
            this.dataGridViewRazrab.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRazrab_CellMouseEnter);
            this.dataGridViewRazrab.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRazrab_CellEndEdit);
            this.dataGridViewRazrab.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRazrab_CellClick);
            this.dataGridViewRazrab.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewRazrab_EditingControlShowing);
            this.dataGridViewRazrab.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewRazrab_CurrentCellDirtyStateChanged);
            this.dataGridViewRazrab.SelectionChanged += new System.EventHandler(this.dataGridViewRazrab_SelectionChanged);
            // 
            // StartColr
            // 
            this.StartColr.HeaderText = "Начало";
            this.StartColr.MinimumWidth = 50;
            this.StartColr.Name = "StartColr";
            this.StartColr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartColr
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartColr.DefaultCellStyle = dataGridViewCellStyle10;
            this.SelectStartColr.HeaderText = "";
            this.SelectStartColr.Name = "SelectStartColr";
            this.SelectStartColr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartColr.Text = "...";
            this.SelectStartColr.UseColumnTextForButtonValue = true;
            this.SelectStartColr.Width = 22;
            // 
            // EndColr
            // 
            this.EndColr.HeaderText = "Конец";
            this.EndColr.MinimumWidth = 50;
            this.EndColr.Name = "EndColr";
            this.EndColr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EndColr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndColr
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndColr.DefaultCellStyle = dataGridViewCellStyle11;
            this.SelectEndColr.HeaderText = "";
            this.SelectEndColr.Name = "SelectEndColr";
            this.SelectEndColr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndColr.Text = "...";
            this.SelectEndColr.UseColumnTextForButtonValue = true;
            this.SelectEndColr.Width = 22;
            // 
            // LengthColr
            // 
            this.LengthColr.HeaderText = "Длина, м";
            this.LengthColr.MinimumWidth = 25;
            this.LengthColr.Name = "LengthColr";
            this.LengthColr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthColr.Width = 70;
            // 
            // RazrabCol
            // 
            this.RazrabCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RazrabCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RazrabCol.HeaderText = "Способ разработки";
            this.RazrabCol.MinimumWidth = 50;
            this.RazrabCol.Name = "RazrabCol";
            this.RazrabCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PreparyTopCol
            // 
            this.PreparyTopCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PreparyTopCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreparyTopCol.HeaderText = "Подготовка, верх.слой";
            this.PreparyTopCol.MinimumWidth = 50;
            this.PreparyTopCol.Name = "PreparyTopCol";
            this.PreparyTopCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PreparyTopHCol
            // 
            this.PreparyTopHCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreparyTopHCol.HeaderText = "Н,м";
            this.PreparyTopHCol.Name = "PreparyTopHCol";
            this.PreparyTopHCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PreparyTopHCol.Width = 50;
            // 
            // PreparyCol
            // 
            this.PreparyCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PreparyCol.FillWeight = 200F;
            this.PreparyCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreparyCol.HeaderText = "Подготовка до дна";
            this.PreparyCol.MinimumWidth = 50;
            this.PreparyCol.Name = "PreparyCol";
            this.PreparyCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ZasypCol
            // 
            this.ZasypCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ZasypCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ZasypCol.HeaderText = "Способ засыпки";
            this.ZasypCol.MinimumWidth = 50;
            this.ZasypCol.Name = "ZasypCol";
            this.ZasypCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // AnkerCol
            // 
            this.AnkerCol.HeaderText = "Анкеровка";
            this.AnkerCol.Name = "AnkerCol";
            this.AnkerCol.Visible = false;
            this.AnkerCol.Width = 66;
            // 
            // PodsypPage
            // 
            this.PodsypPage.Controls.Add(this.dataGridViewPodsyp);
            this.PodsypPage.Location = new System.Drawing.Point(4, 22);
            this.PodsypPage.Name = "PodsypPage";
            this.PodsypPage.Size = new System.Drawing.Size(762, 420);
            this.PodsypPage.TabIndex = 2;
            this.PodsypPage.Text = "Подсыпка и обсыпка";
            this.PodsypPage.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPodsyp
            // 
            this.dataGridViewPodsyp.AllowUserToAddRows = false;
            this.dataGridViewPodsyp.AllowUserToDeleteRows = false;
            this.dataGridViewPodsyp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPodsyp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPodsyp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartColp,
            this.SelectStartColp,
            this.EndColp,
            this.SelectEndColp,
            this.LengthColp,
            this.SubstGruntCol,
            this.SubstCol,
            this.PodsypGruntCol,
            this.PodsypCol,
            this.PrisypGruntCol,
            this.PrisypCol});
            this.dataGridViewPodsyp.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewPodsyp.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPodsyp.Name = "dataGridViewPodsyp";
            this.dataGridViewPodsyp.Size = new System.Drawing.Size(756, 414);
            this.dataGridViewPodsyp.TabIndex = 4;
            this.dataGridViewPodsyp.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewPodsyp_CellValidating);
            this.dataGridViewPodsyp.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPodsyp_CellMouseEnter);
            this.dataGridViewPodsyp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPodsyp_CellEndEdit);
            this.dataGridViewPodsyp.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPodsyp_CellClick);
            this.dataGridViewPodsyp.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewPodsyp_EditingControlShowing);
            this.dataGridViewPodsyp.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewPodsyp_CurrentCellDirtyStateChanged);
            this.dataGridViewPodsyp.SelectionChanged += new System.EventHandler(this.dataGridViewPodsyp_SelectionChanged);
            // 
            // StartColp
            // 
            this.StartColp.HeaderText = "Начало";
            this.StartColp.MinimumWidth = 50;
            this.StartColp.Name = "StartColp";
            this.StartColp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartColp
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartColp.DefaultCellStyle = dataGridViewCellStyle12;
            this.SelectStartColp.HeaderText = "";
            this.SelectStartColp.Name = "SelectStartColp";
            this.SelectStartColp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartColp.Text = "...";
            this.SelectStartColp.UseColumnTextForButtonValue = true;
            this.SelectStartColp.Width = 22;
            // 
            // EndColp
            // 
            this.EndColp.HeaderText = "Конец";
            this.EndColp.MinimumWidth = 50;
            this.EndColp.Name = "EndColp";
            this.EndColp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EndColp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndColp
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndColp.DefaultCellStyle = dataGridViewCellStyle13;
            this.SelectEndColp.HeaderText = "";
            this.SelectEndColp.Name = "SelectEndColp";
            this.SelectEndColp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndColp.Text = "...";
            this.SelectEndColp.UseColumnTextForButtonValue = true;
            this.SelectEndColp.Width = 22;
            // 
            // LengthColp
            // 
            this.LengthColp.HeaderText = "Длина, м";
            this.LengthColp.MinimumWidth = 25;
            this.LengthColp.Name = "LengthColp";
            this.LengthColp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthColp.Width = 70;
            // 
            // SubstGruntCol
            // 
            this.SubstGruntCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.SubstGruntCol.DefaultCellStyle = dataGridViewCellStyle14;
            this.SubstGruntCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.SubstGruntCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SubstGruntCol.HeaderText = "Замена грунта";
            this.SubstGruntCol.MinimumWidth = 50;
            this.SubstGruntCol.Name = "SubstGruntCol";
            // 
            // SubstCol
            // 
            this.SubstCol.HeaderText = "H,м";
            this.SubstCol.Name = "SubstCol";
            this.SubstCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SubstCol.Width = 40;
            // 
            // PodsypGruntCol
            // 
            this.PodsypGruntCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PodsypGruntCol.DefaultCellStyle = dataGridViewCellStyle15;
            this.PodsypGruntCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.PodsypGruntCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PodsypGruntCol.HeaderText = "Подсыпка";
            this.PodsypGruntCol.MinimumWidth = 50;
            this.PodsypGruntCol.Name = "PodsypGruntCol";
            this.PodsypGruntCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PodsypCol
            // 
            this.PodsypCol.HeaderText = "H,м";
            this.PodsypCol.Name = "PodsypCol";
            this.PodsypCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PodsypCol.Width = 40;
            // 
            // PrisypGruntCol
            // 
            this.PrisypGruntCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.PrisypGruntCol.DefaultCellStyle = dataGridViewCellStyle16;
            this.PrisypGruntCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.PrisypGruntCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PrisypGruntCol.HeaderText = "Обсыпка";
            this.PrisypGruntCol.MinimumWidth = 50;
            this.PrisypGruntCol.Name = "PrisypGruntCol";
            this.PrisypGruntCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PrisypCol
            // 
            this.PrisypCol.HeaderText = "H,м";
            this.PrisypCol.Name = "PrisypCol";
            this.PrisypCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PrisypCol.Width = 40;
            // 
            // TampingPage
            // 
            this.TampingPage.Controls.Add(this.dataGridViewTamping);
            this.TampingPage.Location = new System.Drawing.Point(4, 22);
            this.TampingPage.Name = "TampingPage";
            this.TampingPage.Size = new System.Drawing.Size(762, 420);
            this.TampingPage.TabIndex = 5;
            this.TampingPage.Text = "Трамбовка";
            this.TampingPage.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTamping
            // 
            this.dataGridViewTamping.AllowUserToAddRows = false;
            this.dataGridViewTamping.AllowUserToDeleteRows = false;
            this.dataGridViewTamping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewTamping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTamping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartColt,
            this.SelectStartColt,
            this.EndColt,
            this.SelectEndColt,
            this.LengthColt,
            this.ThinkCol,
            this.IsolatCol,
            this.TampReflThickCol,
            this.TampPrisypGruntCol,
            this.TampingCol});
            this.dataGridViewTamping.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewTamping.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTamping.Name = "dataGridViewTamping";
            this.dataGridViewTamping.Size = new System.Drawing.Size(756, 389);
            this.dataGridViewTamping.TabIndex = 4;
            this.dataGridViewTamping.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTamping_CellMouseEnter);
            this.dataGridViewTamping.SelectionChanged += new System.EventHandler(this.dataGridViewTamping_SelectionChanged);
            // 
            // StartColt
            // 
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.StartColt.DefaultCellStyle = dataGridViewCellStyle17;
            this.StartColt.HeaderText = "Начало";
            this.StartColt.MinimumWidth = 50;
            this.StartColt.Name = "StartColt";
            this.StartColt.ReadOnly = true;
            this.StartColt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartColt
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartColt.DefaultCellStyle = dataGridViewCellStyle18;
            this.SelectStartColt.HeaderText = "";
            this.SelectStartColt.Name = "SelectStartColt";
            this.SelectStartColt.ReadOnly = true;
            this.SelectStartColt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartColt.Text = "...";
            this.SelectStartColt.UseColumnTextForButtonValue = true;
            this.SelectStartColt.Width = 22;
            // 
            // EndColt
            // 
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.EndColt.DefaultCellStyle = dataGridViewCellStyle19;
            this.EndColt.HeaderText = "Конец";
            this.EndColt.MinimumWidth = 50;
            this.EndColt.Name = "EndColt";
            this.EndColt.ReadOnly = true;
            this.EndColt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndColt
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndColt.DefaultCellStyle = dataGridViewCellStyle20;
            this.SelectEndColt.HeaderText = "";
            this.SelectEndColt.Name = "SelectEndColt";
            this.SelectEndColt.ReadOnly = true;
            this.SelectEndColt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndColt.Text = "...";
            this.SelectEndColt.UseColumnTextForButtonValue = true;
            this.SelectEndColt.Width = 22;
            // 
            // LengthColt
            // 
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LengthColt.DefaultCellStyle = dataGridViewCellStyle21;
            this.LengthColt.HeaderText = "Длина, м";
            this.LengthColt.MinimumWidth = 25;
            this.LengthColt.Name = "LengthColt";
            this.LengthColt.ReadOnly = true;
            this.LengthColt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthColt.Width = 70;
            // 
            // ThinkCol
            // 
            this.ThinkCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ThinkCol.DefaultCellStyle = dataGridViewCellStyle22;
            this.ThinkCol.HeaderText = "Толщина стенки";
            this.ThinkCol.MinimumWidth = 50;
            this.ThinkCol.Name = "ThinkCol";
            this.ThinkCol.ReadOnly = true;
            this.ThinkCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ThinkCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsolatCol
            // 
            this.IsolatCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.IsolatCol.DefaultCellStyle = dataGridViewCellStyle23;
            this.IsolatCol.HeaderText = "Толщина изоляции";
            this.IsolatCol.MinimumWidth = 50;
            this.IsolatCol.Name = "IsolatCol";
            this.IsolatCol.ReadOnly = true;
            this.IsolatCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TampReflThickCol
            // 
            this.TampReflThickCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TampReflThickCol.DefaultCellStyle = dataGridViewCellStyle24;
            this.TampReflThickCol.HeaderText = "Относ. толщина";
            this.TampReflThickCol.MinimumWidth = 50;
            this.TampReflThickCol.Name = "TampReflThickCol";
            this.TampReflThickCol.ReadOnly = true;
            this.TampReflThickCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TampPrisypGruntCol
            // 
            this.TampPrisypGruntCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TampPrisypGruntCol.DefaultCellStyle = dataGridViewCellStyle25;
            this.TampPrisypGruntCol.HeaderText = "Обсыпка";
            this.TampPrisypGruntCol.MinimumWidth = 50;
            this.TampPrisypGruntCol.Name = "TampPrisypGruntCol";
            this.TampPrisypGruntCol.ReadOnly = true;
            this.TampPrisypGruntCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TampingCol
            // 
            this.TampingCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TampingCol.DefaultCellStyle = dataGridViewCellStyle26;
            this.TampingCol.HeaderText = "Трамбовка";
            this.TampingCol.MinimumWidth = 50;
            this.TampingCol.Name = "TampingCol";
            this.TampingCol.ReadOnly = true;
            this.TampingCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StonePage
            // 
            this.StonePage.Controls.Add(this.dataGridViewStone);
            this.StonePage.Location = new System.Drawing.Point(4, 22);
            this.StonePage.Name = "StonePage";
            this.StonePage.Size = new System.Drawing.Size(762, 420);
            this.StonePage.TabIndex = 7;
            this.StonePage.Text = "Выборка валунов";
            this.StonePage.UseVisualStyleBackColor = true;
            // 
            // dataGridViewStone
            // 
            this.dataGridViewStone.AllowUserToAddRows = false;
            this.dataGridViewStone.AllowUserToDeleteRows = false;
            this.dataGridViewStone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartColStn,
            this.SelectStartColStn,
            this.EndColStn,
            this.SelectEndColStn,
            this.LengthColStn,
            this.StoneDensityCol});
            this.dataGridViewStone.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewStone.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewStone.Name = "dataGridViewStone";
            this.dataGridViewStone.Size = new System.Drawing.Size(756, 414);
            this.dataGridViewStone.TabIndex = 4;
            this.dataGridViewStone.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStone_CellMouseEnter);
            this.dataGridViewStone.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStone_CellEndEdit);
            this.dataGridViewStone.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStone_CellClick);
            this.dataGridViewStone.SelectionChanged += new System.EventHandler(this.dataGridViewStone_SelectionChanged);
            // 
            // StartColStn
            // 
            this.StartColStn.HeaderText = "Начало";
            this.StartColStn.MinimumWidth = 50;
            this.StartColStn.Name = "StartColStn";
            this.StartColStn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartColStn
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartColStn.DefaultCellStyle = dataGridViewCellStyle27;
            this.SelectStartColStn.HeaderText = "";
            this.SelectStartColStn.Name = "SelectStartColStn";
            this.SelectStartColStn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartColStn.Text = "...";
            this.SelectStartColStn.UseColumnTextForButtonValue = true;
            this.SelectStartColStn.Width = 22;
            // 
            // EndColStn
            // 
            this.EndColStn.HeaderText = "Конец";
            this.EndColStn.MinimumWidth = 50;
            this.EndColStn.Name = "EndColStn";
            this.EndColStn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndColStn
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndColStn.DefaultCellStyle = dataGridViewCellStyle28;
            this.SelectEndColStn.HeaderText = "";
            this.SelectEndColStn.Name = "SelectEndColStn";
            this.SelectEndColStn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndColStn.Text = "...";
            this.SelectEndColStn.UseColumnTextForButtonValue = true;
            this.SelectEndColStn.Width = 22;
            // 
            // LengthColStn
            // 
            this.LengthColStn.HeaderText = "Длина, м";
            this.LengthColStn.MinimumWidth = 25;
            this.LengthColStn.Name = "LengthColStn";
            this.LengthColStn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthColStn.Width = 70;
            // 
            // StoneDensityCol
            // 
            this.StoneDensityCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.StoneDensityCol.DefaultCellStyle = dataGridViewCellStyle29;
            this.StoneDensityCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.StoneDensityCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StoneDensityCol.HeaderText = "Наличие валунов в грунте, %";
            this.StoneDensityCol.MinimumWidth = 50;
            this.StoneDensityCol.Name = "StoneDensityCol";
            // 
            // LevellingPage
            // 
            this.LevellingPage.Controls.Add(this.dataGridViewLevelling);
            this.LevellingPage.Location = new System.Drawing.Point(4, 22);
            this.LevellingPage.Name = "LevellingPage";
            this.LevellingPage.Size = new System.Drawing.Size(762, 420);
            this.LevellingPage.TabIndex = 6;
            this.LevellingPage.Text = "Нивелировка";
            this.LevellingPage.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLevelling
            // 
            this.dataGridViewLevelling.AllowUserToAddRows = false;
            this.dataGridViewLevelling.AllowUserToDeleteRows = false;
            this.dataGridViewLevelling.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLevelling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLevelling.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartColLev,
            this.SelectStartColLev,
            this.EndColLev,
            this.SelectEndColLev,
            this.LengthColLev,
            this.LevTypeCol,
            this.LevGruntTypeCol,
            this.LevStepCol});
            this.dataGridViewLevelling.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewLevelling.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewLevelling.Name = "dataGridViewLevelling";
            this.dataGridViewLevelling.Size = new System.Drawing.Size(756, 414);
            this.dataGridViewLevelling.TabIndex = 4;
            this.dataGridViewLevelling.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLevelling_CellValueChanged);
            this.dataGridViewLevelling.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLevelling_CellMouseEnter);
            this.dataGridViewLevelling.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLevelling_CellEndEdit);
            this.dataGridViewLevelling.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLevelling_CellClick);
            this.dataGridViewLevelling.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewLevelling_CurrentCellDirtyStateChanged);
            this.dataGridViewLevelling.SelectionChanged += new System.EventHandler(this.dataGridViewLevelling_SelectionChanged);
            // 
            // StartColLev
            // 
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.StartColLev.DefaultCellStyle = dataGridViewCellStyle30;
            this.StartColLev.HeaderText = "Начало";
            this.StartColLev.MinimumWidth = 50;
            this.StartColLev.Name = "StartColLev";
            this.StartColLev.ReadOnly = true;
            this.StartColLev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartColLev
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartColLev.DefaultCellStyle = dataGridViewCellStyle31;
            this.SelectStartColLev.HeaderText = "";
            this.SelectStartColLev.Name = "SelectStartColLev";
            this.SelectStartColLev.ReadOnly = true;
            this.SelectStartColLev.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartColLev.Text = "...";
            this.SelectStartColLev.UseColumnTextForButtonValue = true;
            this.SelectStartColLev.Width = 22;
            // 
            // EndColLev
            // 
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.EndColLev.DefaultCellStyle = dataGridViewCellStyle32;
            this.EndColLev.HeaderText = "Конец";
            this.EndColLev.MinimumWidth = 50;
            this.EndColLev.Name = "EndColLev";
            this.EndColLev.ReadOnly = true;
            this.EndColLev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndColLev
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndColLev.DefaultCellStyle = dataGridViewCellStyle33;
            this.SelectEndColLev.HeaderText = "";
            this.SelectEndColLev.Name = "SelectEndColLev";
            this.SelectEndColLev.ReadOnly = true;
            this.SelectEndColLev.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndColLev.Text = "...";
            this.SelectEndColLev.UseColumnTextForButtonValue = true;
            this.SelectEndColLev.Width = 22;
            // 
            // LengthColLev
            // 
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LengthColLev.DefaultCellStyle = dataGridViewCellStyle34;
            this.LengthColLev.HeaderText = "Длина, м";
            this.LengthColLev.MinimumWidth = 25;
            this.LengthColLev.Name = "LengthColLev";
            this.LengthColLev.ReadOnly = true;
            this.LengthColLev.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LengthColLev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthColLev.Width = 70;
            // 
            // LevTypeCol
            // 
            this.LevTypeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LevTypeCol.DefaultCellStyle = dataGridViewCellStyle35;
            this.LevTypeCol.HeaderText = "Тип участка";
            this.LevTypeCol.MinimumWidth = 50;
            this.LevTypeCol.Name = "LevTypeCol";
            this.LevTypeCol.ReadOnly = true;
            this.LevTypeCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LevTypeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LevGruntTypeCol
            // 
            this.LevGruntTypeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LevGruntTypeCol.DefaultCellStyle = dataGridViewCellStyle36;
            this.LevGruntTypeCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.LevGruntTypeCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LevGruntTypeCol.HeaderText = "Характеристика грунта";
            this.LevGruntTypeCol.MinimumWidth = 50;
            this.LevGruntTypeCol.Name = "LevGruntTypeCol";
            // 
            // LevStepCol
            // 
            this.LevStepCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LevStepCol.HeaderText = "Шаг нивелирования, м";
            this.LevStepCol.MinimumWidth = 50;
            this.LevStepCol.Name = "LevStepCol";
            this.LevStepCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BottomPreparePage
            // 
            this.BottomPreparePage.Controls.Add(this.dataGridViewBottomPrepare);
            this.BottomPreparePage.Location = new System.Drawing.Point(4, 22);
            this.BottomPreparePage.Name = "BottomPreparePage";
            this.BottomPreparePage.Size = new System.Drawing.Size(762, 420);
            this.BottomPreparePage.TabIndex = 8;
            this.BottomPreparePage.Text = "Подготовка дна";
            this.BottomPreparePage.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBottomPrepare
            // 
            this.dataGridViewBottomPrepare.AllowUserToAddRows = false;
            this.dataGridViewBottomPrepare.AllowUserToDeleteRows = false;
            this.dataGridViewBottomPrepare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBottomPrepare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBottomPrepare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartColBP,
            this.SelectStartColBP,
            this.EndColBP,
            this.SelectEndColBP,
            this.LengthColBP,
            this.BPLugKCol,
            this.BPZasypGruntCol,
            this.BPZasypKCol});
            this.dataGridViewBottomPrepare.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewBottomPrepare.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBottomPrepare.Name = "dataGridViewBottomPrepare";
            this.dataGridViewBottomPrepare.Size = new System.Drawing.Size(756, 414);
            this.dataGridViewBottomPrepare.TabIndex = 4;
            this.dataGridViewBottomPrepare.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBottomPrepare_CellMouseEnter);
            this.dataGridViewBottomPrepare.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBottomPrepare_CellEndEdit);
            this.dataGridViewBottomPrepare.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBottomPrepare_CellClick);
            this.dataGridViewBottomPrepare.SelectionChanged += new System.EventHandler(this.dataGridViewBottomPrepare_SelectionChanged);
            // 
            // StartColBP
            // 
            this.StartColBP.HeaderText = "Начало";
            this.StartColBP.MinimumWidth = 50;
            this.StartColBP.Name = "StartColBP";
            this.StartColBP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartColBP
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartColBP.DefaultCellStyle = dataGridViewCellStyle37;
            this.SelectStartColBP.HeaderText = "";
            this.SelectStartColBP.Name = "SelectStartColBP";
            this.SelectStartColBP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartColBP.Text = "...";
            this.SelectStartColBP.UseColumnTextForButtonValue = true;
            this.SelectStartColBP.Width = 22;
            // 
            // EndColBP
            // 
            this.EndColBP.HeaderText = "Конец";
            this.EndColBP.MinimumWidth = 50;
            this.EndColBP.Name = "EndColBP";
            this.EndColBP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndColBP
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndColBP.DefaultCellStyle = dataGridViewCellStyle38;
            this.SelectEndColBP.HeaderText = "";
            this.SelectEndColBP.Name = "SelectEndColBP";
            this.SelectEndColBP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndColBP.Text = "...";
            this.SelectEndColBP.UseColumnTextForButtonValue = true;
            this.SelectEndColBP.Width = 22;
            // 
            // LengthColBP
            // 
            this.LengthColBP.HeaderText = "Длина, м";
            this.LengthColBP.MinimumWidth = 25;
            this.LengthColBP.Name = "LengthColBP";
            this.LengthColBP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthColBP.Width = 70;
            // 
            // BPLugKCol
            // 
            this.BPLugKCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BPLugKCol.HeaderText = "Устранение выступов, K куб.м/пог.м";
            this.BPLugKCol.MinimumWidth = 60;
            this.BPLugKCol.Name = "BPLugKCol";
            this.BPLugKCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BPLugKCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BPZasypGruntCol
            // 
            this.BPZasypGruntCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BPZasypGruntCol.HeaderText = "Засыпка углублений с вибротрамбовкой, грунт";
            this.BPZasypGruntCol.MinimumWidth = 60;
            this.BPZasypGruntCol.Name = "BPZasypGruntCol";
            this.BPZasypGruntCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BPZasypKCol
            // 
            this.BPZasypKCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BPZasypKCol.HeaderText = "Засыпка углублений с вибротрамбовкой, K куб.м/пог.м";
            this.BPZasypKCol.MinimumWidth = 60;
            this.BPZasypKCol.Name = "BPZasypKCol";
            this.BPZasypKCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AddPage
            // 
            this.AddPage.Controls.Add(this.label1);
            this.AddPage.Controls.Add(this.CategoryComboBox);
            this.AddPage.Controls.Add(this.dataGridViewAdd);
            this.AddPage.Location = new System.Drawing.Point(4, 22);
            this.AddPage.Name = "AddPage";
            this.AddPage.Size = new System.Drawing.Size(762, 420);
            this.AddPage.TabIndex = 4;
            this.AddPage.Text = "Дополнительно";
            this.AddPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(181, 399);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Категория:";
            // 
            // CategoryComboBox
            // 
            this.CategoryComboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryComboBox.FormattingEnabled = true;
            this.CategoryComboBox.Location = new System.Drawing.Point(265, 396);
            this.CategoryComboBox.Name = "CategoryComboBox";
            this.CategoryComboBox.Size = new System.Drawing.Size(316, 21);
            this.CategoryComboBox.TabIndex = 5;
            this.CategoryComboBox.TextChanged += new System.EventHandler(this.CategoryComboBox_TextChanged);
            // 
            // dataGridViewAdd
            // 
            this.dataGridViewAdd.AllowUserToAddRows = false;
            this.dataGridViewAdd.AllowUserToDeleteRows = false;
            this.dataGridViewAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAdd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartCola,
            this.SelectStartCola,
            this.EndCola,
            this.SelectEndCola,
            this.LengthCola,
            this.PropertyCol,
            this.DeepRangeCol,
            this.DeepRangeEditCol});
            this.dataGridViewAdd.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewAdd.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewAdd.Name = "dataGridViewAdd";
            this.dataGridViewAdd.Size = new System.Drawing.Size(756, 387);
            this.dataGridViewAdd.TabIndex = 4;
            this.dataGridViewAdd.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewAdd_CellValidating);
            this.dataGridViewAdd.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAdd_CellMouseEnter);
            this.dataGridViewAdd.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAdd_CellEndEdit);
            this.dataGridViewAdd.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAdd_CellClick);
            this.dataGridViewAdd.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewAdd_EditingControlShowing);
            this.dataGridViewAdd.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewAdd_CurrentCellDirtyStateChanged);
            this.dataGridViewAdd.SelectionChanged += new System.EventHandler(this.dataGridViewAdd_SelectionChanged);
            // 
            // StartCola
            // 
            this.StartCola.HeaderText = "Начало";
            this.StartCola.MinimumWidth = 50;
            this.StartCola.Name = "StartCola";
            this.StartCola.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectStartCola
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectStartCola.DefaultCellStyle = dataGridViewCellStyle39;
            this.SelectStartCola.HeaderText = "";
            this.SelectStartCola.Name = "SelectStartCola";
            this.SelectStartCola.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectStartCola.Text = "...";
            this.SelectStartCola.UseColumnTextForButtonValue = true;
            this.SelectStartCola.Width = 22;
            // 
            // EndCola
            // 
            this.EndCola.HeaderText = "Конец";
            this.EndCola.MinimumWidth = 50;
            this.EndCola.Name = "EndCola";
            this.EndCola.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EndCola.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectEndCola
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectEndCola.DefaultCellStyle = dataGridViewCellStyle40;
            this.SelectEndCola.HeaderText = "";
            this.SelectEndCola.Name = "SelectEndCola";
            this.SelectEndCola.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectEndCola.Text = "...";
            this.SelectEndCola.UseColumnTextForButtonValue = true;
            this.SelectEndCola.Width = 22;
            // 
            // LengthCola
            // 
            this.LengthCola.HeaderText = "Длина, м";
            this.LengthCola.MinimumWidth = 25;
            this.LengthCola.Name = "LengthCola";
            this.LengthCola.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LengthCola.Width = 70;
            // 
            // PropertyCol
            // 
            this.PropertyCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PropertyCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PropertyCol.HeaderText = "Свойство";
            this.PropertyCol.MinimumWidth = 50;
            this.PropertyCol.Name = "PropertyCol";
            this.PropertyCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DeepRangeCol
            // 
            this.DeepRangeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.DeepRangeCol.DefaultCellStyle = dataGridViewCellStyle41;
            this.DeepRangeCol.HeaderText = "Диапазоны глубин, м";
            this.DeepRangeCol.MinimumWidth = 50;
            this.DeepRangeCol.Name = "DeepRangeCol";
            this.DeepRangeCol.ReadOnly = true;
            this.DeepRangeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DeepRangeEditCol
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DeepRangeEditCol.DefaultCellStyle = dataGridViewCellStyle42;
            this.DeepRangeEditCol.HeaderText = "";
            this.DeepRangeEditCol.Name = "DeepRangeEditCol";
            this.DeepRangeEditCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeepRangeEditCol.Text = "...";
            this.DeepRangeEditCol.UseColumnTextForButtonValue = true;
            this.DeepRangeEditCol.Width = 22;
            // 
            // InsertButton
            // 
            this.InsertButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.InsertButton.Location = new System.Drawing.Point(171, 464);
            this.InsertButton.Name = "InsertButton";
            this.InsertButton.Size = new System.Drawing.Size(75, 23);
            this.InsertButton.TabIndex = 3;
            this.InsertButton.Text = "Вставить";
            this.InsertButton.UseVisualStyleBackColor = true;
            this.InsertButton.Click += new System.EventHandler(this.InsertButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.DeleteButton.Location = new System.Drawing.Point(252, 464);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 23);
            this.DeleteButton.TabIndex = 4;
            this.DeleteButton.Text = "Удалить";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // JoinPrevButton
            // 
            this.JoinPrevButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.JoinPrevButton.Location = new System.Drawing.Point(431, 464);
            this.JoinPrevButton.Name = "JoinPrevButton";
            this.JoinPrevButton.Size = new System.Drawing.Size(93, 23);
            this.JoinPrevButton.TabIndex = 8;
            this.JoinPrevButton.Text = "Слить с пред.";
            this.JoinPrevButton.UseVisualStyleBackColor = true;
            this.JoinPrevButton.Click += new System.EventHandler(this.JoinPrevButton_Click);
            // 
            // JoinNextButton
            // 
            this.JoinNextButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.JoinNextButton.Location = new System.Drawing.Point(530, 464);
            this.JoinNextButton.Name = "JoinNextButton";
            this.JoinNextButton.Size = new System.Drawing.Size(93, 23);
            this.JoinNextButton.TabIndex = 9;
            this.JoinNextButton.Text = "Слить со след.";
            this.JoinNextButton.UseVisualStyleBackColor = true;
            this.JoinNextButton.Click += new System.EventHandler(this.JoinNextButton_Click);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.DefaultButton.Location = new System.Drawing.Point(333, 464);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(74, 23);
            this.DefaultButton.TabIndex = 10;
            this.DefaultButton.Text = "По умолч.";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // TrenchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 528);
            this.Controls.Add(this.DefaultButton);
            this.Controls.Add(this.JoinNextButton);
            this.Controls.Add(this.JoinPrevButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.InsertButton);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.CanButton);
            this.Controls.Add(this.OKButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(480, 256);
            this.Name = "TrenchForm";
            this.Text = "Траншея";
            this.Load += new System.EventHandler(this.TrenchForm_Load);
            this.Activated += new System.EventHandler(this.TrenchForm_Activated);
            this.tabControl.ResumeLayout(false);
            this.SectionPage.ResumeLayout(false);
            this.SectionPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSection)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.GruntPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGrunt)).EndInit();
            this.RazrabPage.ResumeLayout(false);
            this.RazrabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRazrab)).EndInit();
            this.PodsypPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPodsyp)).EndInit();
            this.TampingPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTamping)).EndInit();
            this.StonePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStone)).EndInit();
            this.LevellingPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLevelling)).EndInit();
            this.BottomPreparePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBottomPrepare)).EndInit();
            this.AddPage.ResumeLayout(false);
            this.AddPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CanButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage SectionPage;
        private System.Windows.Forms.TabPage GruntPage;
        private System.Windows.Forms.TabPage PodsypPage;
        private System.Windows.Forms.TabPage RazrabPage;
        private System.Windows.Forms.TabPage AddPage;
        private System.Windows.Forms.DataGridView dataGridViewSection;
        private System.Windows.Forms.DataGridView dataGridViewGrunt;
        private System.Windows.Forms.DataGridView dataGridViewPodsyp;
        private System.Windows.Forms.DataGridView dataGridViewRazrab;
        private System.Windows.Forms.DataGridView dataGridViewAdd;
        private System.Windows.Forms.Button InsertButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CategoryComboBox;
        private System.Windows.Forms.Button JoinPrevButton;
        private System.Windows.Forms.Button JoinNextButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox razrabCategoryComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartColr;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartColr;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndColr;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndColr;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthColr;
        private System.Windows.Forms.DataGridViewComboBoxColumn RazrabCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn PreparyTopCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn PreparyTopHCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn PreparyCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn ZasypCol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AnkerCol;
        private System.Windows.Forms.CheckBox trueWidthCheckBox;
        private System.Windows.Forms.RadioButton sectAllButton;
        private System.Windows.Forms.RadioButton sectWidthButton;
        private System.Windows.Forms.RadioButton sectUklonButton;
        private System.Windows.Forms.RadioButton sectTypeButton;
        private System.Windows.Forms.TabPage TampingPage;
        private System.Windows.Forms.DataGridView dataGridViewTamping;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartCola;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartCola;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndCola;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndCola;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthCola;
        private System.Windows.Forms.DataGridViewComboBoxColumn PropertyCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeepRangeCol;
        private System.Windows.Forms.DataGridViewButtonColumn DeepRangeEditCol;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemShow;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemJoinPrev;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemJoinNext;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.CheckBox razrPrepareСheckBox;
        private System.Windows.Forms.RadioButton razrabotkaAllSubTabButton;
        private System.Windows.Forms.RadioButton zasypSubTabButton;
        private System.Windows.Forms.RadioButton razrSubTabButton;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemFilter;
        private System.Windows.Forms.TabPage LevellingPage;
        private System.Windows.Forms.TabPage StonePage;
        private System.Windows.Forms.TabPage BottomPreparePage;
        private System.Windows.Forms.DataGridView dataGridViewStone;
        private System.Windows.Forms.DataGridView dataGridViewLevelling;
        private System.Windows.Forms.DataGridView dataGridViewBottomPrepare;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartColt;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartColt;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndColt;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndColt;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthColt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThinkCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsolatCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn TampReflThickCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn TampPrisypGruntCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn TampingCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartColBP;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartColBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndColBP;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndColBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthColBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn BPLugKCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn BPZasypGruntCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn BPZasypKCol;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemMultiEdit;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemUndo;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemProjectMode;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuItemReportMode;
        private System.Windows.Forms.Button zonesByIgeButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartCol;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndCol;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypeCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn UklonCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn BotWidthCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeepMinColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeepMidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeepMaxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartColg;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartColg;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndColg;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndColg;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthColg;
        private System.Windows.Forms.DataGridViewComboBoxColumn GruntCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartColp;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartColp;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndColp;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndColp;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthColp;
        private System.Windows.Forms.DataGridViewComboBoxColumn SubstGruntCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubstCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn PodsypGruntCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PodsypCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn PrisypGruntCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrisypCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartColStn;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartColStn;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndColStn;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndColStn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthColStn;
        private System.Windows.Forms.DataGridViewComboBoxColumn StoneDensityCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartColLev;
        private System.Windows.Forms.DataGridViewButtonColumn SelectStartColLev;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndColLev;
        private System.Windows.Forms.DataGridViewButtonColumn SelectEndColLev;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthColLev;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevTypeCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn LevGruntTypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevStepCol;
    }
}
