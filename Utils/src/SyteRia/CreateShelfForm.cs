/*
 * A WinForms dialog for creating or editing a shelf in the active drawing. It shows the shelf's
 * sections in a grid and routes every edit, calculation and boundary pick through one
 * ShelfAndFormBridge instance, which holds the section data. Grid row r stands for bridge section
 * r - 1, because row 0 is the header. Edits set m_isChange or m_isChangeDgm, so OK recalculates
 * the shelf only when something changed since the last calculation. FromEntity, when used, must
 * run before the form loads so that Load and FillFlex show the loaded sections.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using HostMgd.ApplicationServices;
using HostMgd.EditorInput;
using Application = HostMgd.ApplicationServices.Application;

using Teigha.DatabaseServices;
using PictureBox = System.Windows.Forms.PictureBox;

using Utils;

using PlanUtilites;

namespace SyteRia
{
    /// <summary>
    /// Event handlers are wired in InitializeComponent. Each handler checks the bridge for null
    /// before using it.
    /// </summary>
    public class CreateShelfForm : Form
    {
        /// <summary>
        /// Write-only; passes the id straight to the bridge and stores nothing on the form.
        /// </summary>
        public ObjectId GruntID
        {
            set
            {
                if (m_ShelfAndFormBridge == null)return;
                m_ShelfAndFormBridge.setGruntId(value);
            } 
        }
        C1.Win.C1FlexGrid.C1FlexGrid flexShelfSections;
        GroupBox groupBox1;
        CheckBox chkWithVisual;
        GroupBox groupBox2;
        GroupBox groupBox3;
        PictureBox picLeftRight;
        Button btnRecalcShelf;
        RadioButton rbShelfRight;
        RadioButton rbShelfLeft;
        Button btnDgm;
        Button btnOK;
        Button btnCancel;
        /// <summary>
        /// Pipe-separated list used both as the column 4 drop-down and as a 1-based lookup table,
        /// so the order of entries defines the variant indexes stored in the bridge.
        /// </summary>
        string variants = "Тип I Вар I|Тип I Вар II|Тип II Вар I|Тип II Вар II|Тип III Вар I";
        ShelfAndFormBridge m_ShelfAndFormBridge;
        ContextMenuStrip contMenuShelf;
        CheckBox chkGruntBalance;
        /// <summary>
        /// Set by any user edit and cleared after a load or a calculation; btnOK_Click recalculates
        /// when this or m_isChangeDgm is true.
        /// </summary>
        bool m_isChange;
        /// <summary>
        /// Set only by btnDgm_Click and cleared when the shelf is recalculated.
        /// </summary>
        bool m_isChangeDgm;
        ToolStripMenuItem miNewSection;
        private System.ComponentModel.IContainer components;
        ToolStripMenuItem miGetPiket;
        private BackgroundWorker bgWorker;
        Button btnBoundEnd;
        Button btnBoundStart;
        Button btnBoundReset;
        Label label2;
        Label label1;
        PictureBox pbWorking;
        Button btnVolumeCalc;
        private BackgroundWorker bgCalcShelf;
        Button btnRecalcFromGrunt;
        GroupBox groupBox4;
        ToolStripMenuItem miRemoveSection;
        System.Windows.Forms.ImageList imgList;
        Label lblItogo;

        /// <summary>
        /// Checked in FormClosing; while false, every close attempt is cancelled.
        /// </summary>
        private bool __canClose = true; // показывает, можно ли закрывать это диалоговое окно или не стоит, потому что идет расчет   
        
        /// <summary>
        /// Grid-client point captured when the context menu opens. The menu item handlers hit-test
        /// this point instead of the cursor, which has moved by the time an item is clicked.
        /// </summary>
        Point _controlPoint;

        public CreateShelfForm()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the GruntID setter and FromEntity find a
            // non-null bridge once construction ends.
            m_ShelfAndFormBridge = new ShelfAndFormBridge();

        }
        /// <summary>
        /// Interactive station prompt with a dynamic section preview. The picked point is
        /// discarded, and the section cache is set up before the prompt and freed after it.
        /// </summary>
        public static void ShowSection()
        {
            ShelfDynamicSection.InitCash();

            // Hands focus to the drawing window so that the GetPoint prompt below receives input.
            Win32.SetActiveWindow(Application.DocumentManager.MdiActiveDocument.Window.Handle);
            Win32.SetFocus(Application.DocumentManager.MdiActiveDocument.Window.Handle);
            using (ShelfDynamicSection dialog = new ShelfDynamicSection(true))
            {                
                dialog.Show();
                dialog.Doc.Editor.GetPoint("\nПикетаж сечения: ");
            }
            ShelfDynamicSection.CashFree();
        }
                
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The bridge is notified only on explicit disposal, not from the finalizer path.
                m_ShelfAndFormBridge.OnFormDispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateShelfForm));
            this.flexShelfSections = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.contMenuShelf = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miGetPiket = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewSection = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveSection = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblItogo = new System.Windows.Forms.Label();
            this.btnVolumeCalc = new System.Windows.Forms.Button();
            this.pbWorking = new System.Windows.Forms.PictureBox();
            this.chkGruntBalance = new System.Windows.Forms.CheckBox();
            this.chkWithVisual = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbShelfRight = new System.Windows.Forms.RadioButton();
            this.rbShelfLeft = new System.Windows.Forms.RadioButton();
            this.picLeftRight = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBoundReset = new System.Windows.Forms.Button();
            this.btnBoundEnd = new System.Windows.Forms.Button();
            this.btnBoundStart = new System.Windows.Forms.Button();
            this.btnRecalcShelf = new System.Windows.Forms.Button();
            this.btnDgm = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.bgCalcShelf = new System.ComponentModel.BackgroundWorker();
            this.btnRecalcFromGrunt = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.flexShelfSections)).BeginInit();
            this.contMenuShelf.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWorking)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLeftRight)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexShelfSections
            // 
            this.flexShelfSections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flexShelfSections.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:20;}\t1{Width:27;}\t2{Caption:\"Пикет начала\";}\t3{Caption:\"Пикет конца\";}\t4{Caption:\"Тип\";}\t5{Caption:\"Vср, м3\";}\t6{Caption:\"Vнас, м3\";}\t7{Caption:\"∆, м3\";}\t";
            this.flexShelfSections.ContextMenuStrip = this.contMenuShelf;
            this.flexShelfSections.ExtendLastCol = true;
            this.flexShelfSections.Location = new System.Drawing.Point(6, 19);
            this.flexShelfSections.Name = "flexShelfSections";
            this.flexShelfSections.Rows.Count = 8;
            this.flexShelfSections.Rows.DefaultSize = 17;
            this.flexShelfSections.Size = new System.Drawing.Size(430, 150);
            this.flexShelfSections.StyleInfo = resources.GetString("flexShelfSections.StyleInfo");
            this.flexShelfSections.TabIndex = 0;
            this.flexShelfSections.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexShelfSections_CellButtonClick);
            this.flexShelfSections.Click += new System.EventHandler(this.flexShelfSections_Click);
            this.flexShelfSections.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexShelfSections_AfterEdit);
            // 
            // contMenuShelf
            // 
            this.contMenuShelf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGetPiket,
            this.miNewSection,
            this.miRemoveSection});
            this.contMenuShelf.Name = "contMenuShelf";
            this.contMenuShelf.Size = new System.Drawing.Size(167, 70);
            this.contMenuShelf.Opening += new System.ComponentModel.CancelEventHandler(this.contMenuShelf_Opening);
            // 
            // miGetPiket
            // 
            this.miGetPiket.Name = "miGetPiket";
            this.miGetPiket.Size = new System.Drawing.Size(166, 22);
            this.miGetPiket.Text = "Указать пикетаж";
            this.miGetPiket.Click += new System.EventHandler(this.miGetPiket_Click);
            // 
            // miNewSection
            // 
            this.miNewSection.Name = "miNewSection";
            this.miNewSection.Size = new System.Drawing.Size(166, 22);
            this.miNewSection.Text = "Новое сечение";
            this.miNewSection.Click += new System.EventHandler(this.miNewSection_Click);
            // 
            // miRemoveSection
            // 
            this.miRemoveSection.Name = "miRemoveSection";
            this.miRemoveSection.Size = new System.Drawing.Size(166, 22);
            this.miRemoveSection.Text = "Удалить сечение";
            this.miRemoveSection.Click += new System.EventHandler(this.miRemoveSection_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblItogo);
            this.groupBox1.Controls.Add(this.btnVolumeCalc);
            this.groupBox1.Controls.Add(this.pbWorking);
            this.groupBox1.Controls.Add(this.chkGruntBalance);
            this.groupBox1.Controls.Add(this.chkWithVisual);
            this.groupBox1.Controls.Add(this.flexShelfSections);
            this.groupBox1.Location = new System.Drawing.Point(7, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(442, 228);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Участки полки";
            // 
            // lblItogo
            // 
            this.lblItogo.BackColor = System.Drawing.SystemColors.Window;
            this.lblItogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItogo.Location = new System.Drawing.Point(25, 172);
            this.lblItogo.Name = "lblItogo";
            this.lblItogo.Size = new System.Drawing.Size(411, 20);
            this.lblItogo.TabIndex = 7;
            this.lblItogo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVolumeCalc
            // 
            this.btnVolumeCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVolumeCalc.Location = new System.Drawing.Point(318, 198);
            this.btnVolumeCalc.Name = "btnVolumeCalc";
            this.btnVolumeCalc.Size = new System.Drawing.Size(118, 23);
            this.btnVolumeCalc.TabIndex = 6;
            this.btnVolumeCalc.Text = "Пересчет объемов";
            this.btnVolumeCalc.UseVisualStyleBackColor = true;
            this.btnVolumeCalc.Click += new System.EventHandler(this.btnVolumeCalc_Click);
            // 
            // pbWorking
            // 
            this.pbWorking.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbWorking.Image = ((System.Drawing.Image)(resources.GetObject("pbWorking.Image")));
            this.pbWorking.Location = new System.Drawing.Point(374, 125);
            this.pbWorking.Name = "pbWorking";
            this.pbWorking.Size = new System.Drawing.Size(62, 44);
            this.pbWorking.TabIndex = 5;
            this.pbWorking.TabStop = false;
            this.pbWorking.Visible = false;
            // 
            // chkGruntBalance
            // 
            this.chkGruntBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkGruntBalance.AutoSize = true;
            this.chkGruntBalance.Location = new System.Drawing.Point(209, 202);
            this.chkGruntBalance.Name = "chkGruntBalance";
            this.chkGruntBalance.Size = new System.Drawing.Size(105, 17);
            this.chkGruntBalance.TabIndex = 2;
            this.chkGruntBalance.Text = "Баланс грунтов";
            this.chkGruntBalance.UseVisualStyleBackColor = true;
            this.chkGruntBalance.CheckedChanged += new System.EventHandler(this.chkGruntBalance_CheckedChanged);
            // 
            // chkWithVisual
            // 
            this.chkWithVisual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWithVisual.AutoSize = true;
            this.chkWithVisual.Location = new System.Drawing.Point(5, 202);
            this.chkWithVisual.Name = "chkWithVisual";
            this.chkWithVisual.Size = new System.Drawing.Size(165, 17);
            this.chkWithVisual.TabIndex = 1;
            this.chkWithVisual.Text = "Указание с визуализацией";
            this.chkWithVisual.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.rbShelfRight);
            this.groupBox2.Controls.Add(this.rbShelfLeft);
            this.groupBox2.Controls.Add(this.picLeftRight);
            this.groupBox2.Location = new System.Drawing.Point(7, 241);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(203, 151);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Положение полки";
            // 
            // rbShelfRight
            // 
            this.rbShelfRight.AutoSize = true;
            this.rbShelfRight.Checked = true;
            this.rbShelfRight.Location = new System.Drawing.Point(111, 127);
            this.rbShelfRight.Name = "rbShelfRight";
            this.rbShelfRight.Size = new System.Drawing.Size(63, 17);
            this.rbShelfRight.TabIndex = 6;
            this.rbShelfRight.TabStop = true;
            this.rbShelfRight.Text = "Правая";
            this.rbShelfRight.UseVisualStyleBackColor = true;
            this.rbShelfRight.CheckedChanged += new System.EventHandler(this.rbShelfRight_CheckedChanged);
            // 
            // rbShelfLeft
            // 
            this.rbShelfLeft.AutoSize = true;
            this.rbShelfLeft.BackColor = System.Drawing.SystemColors.Control;
            this.rbShelfLeft.Location = new System.Drawing.Point(6, 127);
            this.rbShelfLeft.Name = "rbShelfLeft";
            this.rbShelfLeft.Size = new System.Drawing.Size(57, 17);
            this.rbShelfLeft.TabIndex = 5;
            this.rbShelfLeft.Text = "Левая";
            this.rbShelfLeft.UseVisualStyleBackColor = false;
            this.rbShelfLeft.CheckedChanged += new System.EventHandler(this.rbShelfLeft_CheckedChanged);
            // 
            // picLeftRight
            // 
            this.picLeftRight.Image = global::SyteRia.Properties.Resources.newshelf_right;
            this.picLeftRight.Location = new System.Drawing.Point(6, 19);
            this.picLeftRight.Name = "picLeftRight";
            this.picLeftRight.Size = new System.Drawing.Size(190, 102);
            this.picLeftRight.TabIndex = 0;
            this.picLeftRight.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.btnBoundReset);
            this.groupBox3.Controls.Add(this.btnBoundEnd);
            this.groupBox3.Controls.Add(this.btnBoundStart);
            this.groupBox3.Location = new System.Drawing.Point(216, 241);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(233, 104);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Границы начала и конца";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Граница задана";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Граница задана";
            this.label1.Visible = false;
            // 
            // btnBoundReset
            // 
            this.btnBoundReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBoundReset.Location = new System.Drawing.Point(142, 75);
            this.btnBoundReset.Name = "btnBoundReset";
            this.btnBoundReset.Size = new System.Drawing.Size(85, 23);
            this.btnBoundReset.TabIndex = 2;
            this.btnBoundReset.Text = "Сброс";
            this.btnBoundReset.UseVisualStyleBackColor = true;
            this.btnBoundReset.Click += new System.EventHandler(this.btnBoundReset_Click);
            // 
            // btnBoundEnd
            // 
            this.btnBoundEnd.Location = new System.Drawing.Point(109, 48);
            this.btnBoundEnd.Name = "btnBoundEnd";
            this.btnBoundEnd.Size = new System.Drawing.Size(118, 23);
            this.btnBoundEnd.TabIndex = 1;
            this.btnBoundEnd.Text = "Конечная граница";
            this.btnBoundEnd.UseVisualStyleBackColor = true;
            this.btnBoundEnd.Click += new System.EventHandler(this.btnBoundEnd_Click);
            // 
            // btnBoundStart
            // 
            this.btnBoundStart.Location = new System.Drawing.Point(109, 19);
            this.btnBoundStart.Name = "btnBoundStart";
            this.btnBoundStart.Size = new System.Drawing.Size(118, 23);
            this.btnBoundStart.TabIndex = 0;
            this.btnBoundStart.Text = "Начальная граница";
            this.btnBoundStart.UseVisualStyleBackColor = true;
            this.btnBoundStart.Click += new System.EventHandler(this.btnBoundStart_Click);
            // 
            // btnRecalcShelf
            // 
            this.btnRecalcShelf.Location = new System.Drawing.Point(6, 16);
            this.btnRecalcShelf.Name = "btnRecalcShelf";
            this.btnRecalcShelf.Size = new System.Drawing.Size(61, 23);
            this.btnRecalcShelf.TabIndex = 4;
            this.btnRecalcShelf.Text = "Расчет";
            this.btnRecalcShelf.UseVisualStyleBackColor = true;
            this.btnRecalcShelf.Click += new System.EventHandler(this.btnRecalcShelf_Click);
            // 
            // btnDgm
            // 
            this.btnDgm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDgm.Location = new System.Drawing.Point(7, 397);
            this.btnDgm.Name = "btnDgm";
            this.btnDgm.Size = new System.Drawing.Size(133, 23);
            this.btnDgm.TabIndex = 5;
            this.btnDgm.Text = "Настройка ЦМР...";
            this.btnDgm.UseVisualStyleBackColor = true;
            this.btnDgm.Click += new System.EventHandler(this.btnDgm_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(293, 397);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "ОК";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(374, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // bgCalcShelf
            // 
            this.bgCalcShelf.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgCalcShelf_DoWork);
            this.bgCalcShelf.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgCalcShelf_RunWorkerCompleted);
            // 
            // btnRecalcFromGrunt
            // 
            this.btnRecalcFromGrunt.Location = new System.Drawing.Point(73, 16);
            this.btnRecalcFromGrunt.Name = "btnRecalcFromGrunt";
            this.btnRecalcFromGrunt.Size = new System.Drawing.Size(154, 23);
            this.btnRecalcFromGrunt.TabIndex = 8;
            this.btnRecalcFromGrunt.Text = "Пересчет полки по грунту";
            this.btnRecalcFromGrunt.UseVisualStyleBackColor = true;
            this.btnRecalcFromGrunt.Click += new System.EventHandler(this.btnRecalcFromGrunt_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnRecalcShelf);
            this.groupBox4.Controls.Add(this.btnRecalcFromGrunt);
            this.groupBox4.Location = new System.Drawing.Point(216, 347);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(233, 45);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Расчет геометрии полки";
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "shelfParams.bmp");
            // 
            // CreateShelfForm
            // 
            this.ClientSize = new System.Drawing.Size(461, 428);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDgm);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(422, 0);
            this.Name = "CreateShelfForm";
            this.Text = "Создание полки";
            this.Load += new System.EventHandler(this.CreateShelfForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateShelfForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.flexShelfSections)).EndInit();
            this.contMenuShelf.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWorking)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLeftRight)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Re-read on each access, so it always follows the document that is active at that moment.
        /// </summary>
        public Editor LocEditor
        {
            get { return Application.DocumentManager.MdiActiveDocument.Editor; }
        }
        /// <summary>
        /// Loads an existing shelf into the form. Returns false if the bridge is missing, if the
        /// wrapper is null (after warning and setting Abort), or if the bridge rejects the entity.
        /// </summary>
        public bool FromEntity(Peldevio.Shelf.CompositeShelfWrapper compositeShelf)
        {
            if (m_ShelfAndFormBridge == null) return false;
            if (compositeShelf == null)
            {
                MessageBox.Show("Указанный объект не является полкой!\nРедактирование объекта невозможно!", "Неправильный тип объекта");
                // Abort lets the caller tell a non-shelf selection apart from an ordinary Cancel.
                DialogResult = DialogResult.Abort;
                return false;
            }
            if (!m_ShelfAndFormBridge.FromEntity(compositeShelf)) return false;

            // Checking a radio button fires its CheckedChanged handler, which sets m_isChange; the
            // reset below undoes that side effect.
            if (m_ShelfAndFormBridge.Right()) rbShelfRight.Checked = true;
            else rbShelfLeft.Checked = true;

            FillFlex();

            // A freshly loaded shelf counts as unchanged, so OK does not recalculate it.
            m_isChange = false;
            return true;
        }

        bool IsShelfRight()
        {
            if (rbShelfRight.Checked) return true;
            return false;
        }

        /// <summary>
        /// Maps a 1-based variant index to its text, e.g. 1 gives "Тип I Вар I" and 5 gives the
        /// last entry; 0, 6 or a negative value gives "".
        /// </summary>
        string VarByVarIndex(int index)
        {
            string[] variantsSplit = variants.Split('|');

            if (index < 1 || index > variantsSplit.Length) return "";
            return variantsSplit[index - 1];
        }
        /// <summary>
        /// Inverse of VarByVarIndex, using an exact ordinal comparison; "Тип II Вар I" gives 3.
        /// </summary>
        int VarIndexByVar(string variant)
        {
            string[] variantsSplit = variants.Split('|');

            for (int i = 0; i < variantsSplit.Length; i++)
                if (variantsSplit[i].CompareTo(variant) == 0) return i + 1;
            // 0 marks text that matches no entry and is stored in the bridge as is.
            return 0;
        }

        /// <summary>
        /// A missing bridge counts as empty, so the calculate buttons show the "table not created"
        /// message.
        /// </summary>
        bool CheckSectionsEmpty()
        {
            if (m_ShelfAndFormBridge == null) return true;
            return m_ShelfAndFormBridge.Count() < 1;
        }

        bool CheckSections()
        {
            if (m_ShelfAndFormBridge == null) return false;
            return m_ShelfAndFormBridge.CheckSections();
        }
        bool shelfExist()
        {
            if (m_ShelfAndFormBridge == null) return false;
            return m_ShelfAndFormBridge.shelfExist();
        }

        private void CreateShelfForm_Load(object sender, EventArgs e)
        {
            // Column 4 becomes a drop-down built from the pipe-separated variants string.
            flexShelfSections.Cols[4].ComboList = variants;

            FillFlex();

            if (rbShelfLeft.Checked) picLeftRight.Image = global::SyteRia.Properties.Resources.newshelf_left;
            else picLeftRight.Image = global::SyteRia.Properties.Resources.newshelf_right;

            // Changing Checked here fires chkGruntBalance_CheckedChanged, which is why m_isChange
            // is reset afterwards.
            if (shelfExist()) chkGruntBalance.Checked = m_ShelfAndFormBridge.UsingGruntBalance();

            m_isChange = false;
        }


        private void CreateShelfForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling and clearing DialogResult keeps an OK or Cancel button click from closing
            // the form while the flag is false.
            if (!__canClose)
            {
                MessageBox.Show("Идет расчет. Форма не может быть закрыта.");
                e.Cancel = true;
                DialogResult = DialogResult.None;
                return;
            }
            // Runs on every close that is allowed, pairing with the InitCash calls in ShowSection
            // and miGetPiket_Click.
            ShelfDynamicSection.CashFree();
        }

        /// <summary>
        /// Rebuilds the whole grid and the totals label from the bridge.
        /// </summary>
        void FillFlex()
        {
            if (m_ShelfAndFormBridge == null) return;

            // When the bridge reports no sections, the grid and totals label are left as they
            // were.
            if (m_ShelfAndFormBridge.NullSections()) return;

            double sumV = 0.0, sumVnas = 0.0, sumDelta = 0.0;

            // The selection is saved because Clear and the row reset below discard it; it is
            // restored at the end if still valid.
            C1.Win.C1FlexGrid.CellRange rangeOld = flexShelfSections.Selection;

            // Keeps the column layout and leaves one row, the header, before the section rows are
            // appended.
            flexShelfSections.Clear(C1.Win.C1FlexGrid.ClearFlags.UserData);
            flexShelfSections.Rows.Count = 1;

            for (int i = 0; i < m_ShelfAndFormBridge.Count(); i++)
            {
                // A null section still gets an empty row, so grid row i + 1 stays aligned with
                // section i.
                if (m_ShelfAndFormBridge.NullSections(i))
                {
                    flexShelfSections.Rows.Add();
                    continue;
                }
                double vSrez = m_ShelfAndFormBridge.VolumeSrez(i);
                double vEmb = m_ShelfAndFormBridge.VolumeEmb(i);
                double delta = m_ShelfAndFormBridge.DeltaV(i);
                sumV += vSrez;
                sumVnas += vEmb;
                sumDelta += delta;

                // Column order: row number, empty image cell, start station, end station, variant
                // text, then cut volume, fill volume and difference formatted to two decimals.
                object[] cells = new object[] { i + 1, "", 
                                                      m_ShelfAndFormBridge.Piket(i), 
                                                      m_ShelfAndFormBridge.PiketEnd(i), 
                                                      VarByVarIndex(m_ShelfAndFormBridge.Variant(i)), 
                                                      vSrez.ToString("F2"),
                                                      vEmb.ToString("F2"),
                                                      delta.ToString("F2")
                                                    };

                flexShelfSections.AddItem(cells);
                // The parameters icon goes in column 1; clicking that cell opens
                // ShelfParametersForm.
                flexShelfSections.SetCellImage(flexShelfSections.Rows.Count - 1, 1, imgList.Images[0]);
            }

            // The totals cover only non-null sections. For example, sections with cut volumes 10.5
            // and 4.25 give "Vср = 14.75".
            if (rangeOld.IsValid) flexShelfSections.Select(rangeOld);
            lblItogo.Text = "Итого: Vср = " + sumV.ToString("F2") + " м3;  Vнас = " + sumVnas.ToString("F2") + "м3;  Δ = " + sumDelta.ToString("F2") + " м3.";
        }

        /// <summary>
        /// Pushes a single edited cell back into the bridge without refilling the grid. Row 0 is
        /// the header and is ignored.
        /// </summary>
        private void flexShelfSections_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            int nRow = e.Row;
            if (nRow < 1) return;
            if (m_ShelfAndFormBridge == null) return;

            m_isChange = true;

            // Station text is passed to the bridge as typed; it is validated later by
            // CheckSections.
            if (e.Col == 2 || e.Col == 3)
            {
                string value = Convert.ToString(flexShelfSections[e.Row, e.Col]);
                if (e.Col == 2) m_ShelfAndFormBridge.setPiket(nRow - 1, value);
                if (e.Col == 3) m_ShelfAndFormBridge.setPiketEnd(nRow - 1, value);
            }

            if (e.Col == 4)
            {
                string currentVariant = "";

                // Variant text comes from the active editor, but a non-empty Clip overrides it.
                // Unknown text is stored as index 0.
                if (flexShelfSections.Editor != null)
                    currentVariant = flexShelfSections.Editor.Text;

                if (!String.IsNullOrEmpty(flexShelfSections.Clip)) currentVariant = flexShelfSections.Clip;
                m_ShelfAndFormBridge.setVariant(nRow - 1, VarIndexByVar(currentVariant));
            }
        }

        private void flexShelfSections_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Only column 1 of data rows opens the parameter dialog.
            if (e.Col != 1 || e.Row < 1 || m_ShelfAndFormBridge == null) return;

            ShelfParametersForm shelfParamDialog = new ShelfParametersForm(m_ShelfAndFormBridge.getSection(e.Row - 1), IsShelfRight());

            // The section object is edited in place by the dialog. OK only flags a change; the
            // grid is not refilled.
            if (shelfParamDialog.ShowDialog(this) == DialogResult.OK) m_isChange = true;
        }

        private void flexShelfSections_Click(object sender, EventArgs e)
        {
            // Click gives no cell coordinates, so the cursor position is hit-tested to find the
            // cell, including the icon column.
            Point p = flexShelfSections.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            C1.Win.C1FlexGrid.HitTestInfo hitTest = flexShelfSections.HitTest(p.X, p.Y);
            if (hitTest.Column != 1 || hitTest.Row < 1 || m_ShelfAndFormBridge == null) return;

            ShelfParametersForm dialogShowed = new ShelfParametersForm(m_ShelfAndFormBridge.getSection(hitTest.Row - 1), IsShelfRight());

            if (dialogShowed.ShowDialog(this) == DialogResult.OK) m_isChange = true;     
        }

        private void contMenuShelf_Opening(object sender, CancelEventArgs e)
        {
            Point p = flexShelfSections.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            C1.Win.C1FlexGrid.HitTestInfo hitTest = flexShelfSections.HitTest(p.X, p.Y);

            // Station picking is enabled only over the start or end station columns of a data row.
            _controlPoint = p;
            miGetPiket.Enabled = (hitTest.Column == 2 || hitTest.Column == 3) && hitTest.Row > 0;
        }

        private void miGetPiket_Click(object sender, EventArgs e)
        {
            // Uses the point captured when the menu opened, then rechecks the column and row,
            // since the grid may have changed since then.
            C1.Win.C1FlexGrid.HitTestInfo hitTest = flexShelfSections.HitTest(_controlPoint.X, _controlPoint.Y);

            if (hitTest.Column != 2 && hitTest.Column != 3) return;
            if (hitTest.Row < 1 || hitTest.Row > flexShelfSections.Rows.Count - 1) return;

            m_isChange = true;

            // Station picking needs the section cache; it is released in
            // CreateShelfForm_FormClosing.
            ShelfDynamicSection.InitCash();

            Piket piket = null;
            using (EditorUserInteraction uInteraction = Application.DocumentManager.MdiActiveDocument.Editor.StartUserInteraction(Control.FromHandle(this.Handle)))
            {
                Win32.SetActiveWindow(Application.DocumentManager.MdiActiveDocument.Window.Handle);
                Win32.SetFocus(Application.DocumentManager.MdiActiveDocument.Window.Handle);

                bool withVisual = true;
                // GetSystemVariable returns a boxed short, so the cast must be short. With
                // TILEMODE 0 the preview is skipped and a plain station prompt is used instead.
                if ((short)Application.GetSystemVariable("TILEMODE") == 0) withVisual = false;

                if (withVisual)
                {
                    using (ShelfDynamicSection dialog = new ShelfDynamicSection(chkWithVisual.Checked))
                    {
                        dialog.Show();
                        // The station is kept only when the point prompt ends with OK; any other
                        // status leaves piket null and changes nothing.
                        if (dialog.Doc.Editor.GetPoint("\nПикетаж сечения: ").Status == PromptStatus.OK)
                            piket = dialog.Piket;
                    }
                }
                else
                {
                    PiketSelector dialog = new PiketSelector();
                    piket = dialog.ShowPiket("\nПикетаж сечения: ");
                }

                uInteraction.End();
            }
            if (piket != null && m_ShelfAndFormBridge != null)
            {
                // Grid row 3, for example, writes to bridge section 2. Column 2 sets the start
                // station and column 3 the end station.
                int gridRow = hitTest.Row - 1;
                if (hitTest.Column == 2) m_ShelfAndFormBridge.setPiket(gridRow, piket.Value);
                else m_ShelfAndFormBridge.setPiketEnd(gridRow, piket.Value);

                FillFlex();
            }
        }

        private void miNewSection_Click(object sender, EventArgs e)
        {
            if (m_ShelfAndFormBridge == null) return;

            m_isChange = true;

            m_ShelfAndFormBridge.NewSection();

            FillFlex();
        }

        private void miRemoveSection_Click(object sender, EventArgs e)
        {
            if (m_ShelfAndFormBridge == null) return;
            // Confirmation comes first; declining leaves the sections and the change flag
            // untouched.
            if (MessageBox.Show("Удалить сечение?", "Удаление сечения", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
            C1.Win.C1FlexGrid.HitTestInfo hitTest = flexShelfSections.HitTest(_controlPoint.X, _controlPoint.Y);
            if (hitTest.Row < 1 || hitTest.Row > flexShelfSections.Rows.Count - 1) return;

            m_isChange = true;

            // The section is removed by index, and FillFlex renumbers the remaining rows.
            int gridRow = hitTest.Row - 1;
            m_ShelfAndFormBridge.RemoveSection(gridRow);

            FillFlex();
        }

        private void btnVolumeCalc_Click(object sender, EventArgs e)
        {
            if (CheckSectionsEmpty())
            {
                MessageBox.Show("Таблица сечений не создана!");
                return;
            }

            if (!CheckSections())
            {
                MessageBox.Show("Проверьте корректность ввода пикетажа в таблице сечений!");
                return;
            }

            // Only volumes are recalculated here; the change flags stay as they are, and the grid
            // is refilled to show the new values.
            if (m_ShelfAndFormBridge == null) return;

            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            m_ShelfAndFormBridge.CalcVolumes(IsShelfRight(), chkGruntBalance.Checked);           

            this.Cursor = oldCursor;
            FillFlex();
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
 
        }

        private void btnRecalcShelf_Click(object sender, EventArgs e)
        {
            if (CheckSectionsEmpty())
            {
                MessageBox.Show("Таблица сечений не создана!");
                return;
            }

            if (!CheckSections())
            {
                MessageBox.Show("Проверьте корректность ввода пикетажа в таблице сечений!");
                return;
            }
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            // Both flags are cleared afterwards, so a following OK does not recalculate again.
            m_ShelfAndFormBridge.CalculateShelf(IsShelfRight(), chkGruntBalance.Checked);
            
            this.Cursor = oldCursor;
            m_isChange = false;
            m_isChangeDgm = false;
        }

        private void bgCalcShelf_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgCalcShelf_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pbWorking.Visible = false;
        }

        private void btnBoundStart_Click(object sender, EventArgs e)
        {
            if (!shelfExist())
            {
                MessageBox.Show("Полка еще не создана или не рассчитана!");
                return;
            }
            // A cancelled or failed pick returns before the change flag is set.
            PromptEntityResult prEnt = LocEditor.GetEntity("\nУкажите полилинию границы:");
            if (prEnt.Status != PromptStatus.OK) return;
            if (m_ShelfAndFormBridge != null) m_ShelfAndFormBridge.MakeStartBound(prEnt.ObjectId);
            m_isChange = true;            
        }

        private void btnBoundEnd_Click(object sender, EventArgs e)
        {
            if (!shelfExist())
            {
                MessageBox.Show("Полка еще не создана или не рассчитана!");
                return;
            }
            PromptEntityResult prEnt = LocEditor.GetEntity("\nУкажите полилинию границы:");
            if (prEnt.Status != PromptStatus.OK) return;
            if (m_ShelfAndFormBridge != null) m_ShelfAndFormBridge.MakeEndBound(prEnt.ObjectId);
            m_isChange = true;
        }

        private void btnBoundReset_Click(object sender, EventArgs e)
        {
            if (!shelfExist())
            {
                MessageBox.Show("Полка еще не создана или не рассчитана!");
                return;
            }
            if (MessageBox.Show("Вы действительно хотите очистить границы полки?", "Сброс границ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (m_ShelfAndFormBridge != null) m_ShelfAndFormBridge.ResetBound();
                m_isChange = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_ShelfAndFormBridge == null) return;
            // The OK button has DialogResult OK, so the form closes after this handler. The shelf
            // is recalculated first only if something changed since the last calculation.
            if (m_isChange || m_isChangeDgm)
            {
                Cursor oldCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                m_ShelfAndFormBridge.CalculateShelf(IsShelfRight(), chkGruntBalance.Checked);
                this.Cursor = oldCursor;
            }
            
            // Called whether or not a recalculation happened.
            m_ShelfAndFormBridge.OnFormOk();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (m_ShelfAndFormBridge == null) return;
            m_ShelfAndFormBridge.OnFormCancel();
        }

        private void btnRecalcFromGrunt_Click(object sender, EventArgs e)
        {
            if (m_ShelfAndFormBridge == null) return;

            // Recalculation from ground needs the shelf to exist in the drawing. The flags are
            // cleared first, so OK after this does not recalculate.
            if (m_ShelfAndFormBridge.checkIdValid())
            {
                m_isChange = false;
                m_isChangeDgm = false;

                Cursor oldCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                m_ShelfAndFormBridge.RecalcFromGrunt();
                this.Cursor = oldCursor;
            }
            else MessageBox.Show("Полка в чертеже еще не существует!", "Команда не может быть выполнена", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Fires both when this button becomes checked and when it becomes unchecked, so each side
        /// switch marks a change.
        /// </summary>
        private void rbShelfLeft_CheckedChanged(object sender, EventArgs e)
        {
            picLeftRight.Image = global::SyteRia.Properties.Resources.newshelf_left;
            m_isChange = true;
        }

        private void rbShelfRight_CheckedChanged(object sender, EventArgs e)
        {
            picLeftRight.Image = global::SyteRia.Properties.Resources.newshelf_right;
            m_isChange = true;
        }

        /// <summary>
        /// Toggling the checkbox only flags a change; nothing is recalculated until a calculate
        /// button or OK.
        /// </summary>
        private void chkGruntBalance_CheckedChanged(object sender, EventArgs e)
        {
            m_isChange = true;
        }

        private void btnDgm_Click(object sender, EventArgs e)
        {
            m_isChangeDgm = true;
            // Closes with Retry instead of showing the terrain dialog here, leaving the next step
            // to the code that showed this form.
            DialogResult = DialogResult.Retry;
            Close();
        }

        public static void DgmSetDialog()
        {
            Peldevio.Utils.DrabevikKosogorUtilsWrapper piKosogorUtils = new Peldevio.Utils.DrabevikKosogorUtilsWrapper();
            // The check never succeeds, because a constructor call never returns null.
            if (piKosogorUtils == null) return;
            piKosogorUtils.DgmSetDialog();
        }

    }
}
