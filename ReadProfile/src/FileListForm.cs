/*
 * Shows a list of file records in an editable grid and returns the rows the user keeps as new
 * FileRecord objects. loadFileList turns each record's numeric X and Y scales into "1:N" text
 * through the inverse maps and marks every row as included. OKbtn_Click reverses this: it reads
 * each ticked row back through the text-to-factor maps into outList and closes with
 * DialogResult.OK. Row dragging and sorting renumber the "Num" column. Mouse moves keep a tooltip
 * on the grid, and resizing stretches column 2 and re-centres the buttons.
 */
using ReadProfile.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ReadProfile
{
    /// <summary>
    /// outList is filled only by OKbtn_Click, so a caller should read it only after the dialog
    /// closes with DialogResult.OK.
    /// </summary>
    public class FileListForm : Form
    {
        private IContainer components;

        private Button OKbtn;

        private Button CancelBtn;

        private C1FlexGrid fileTable;

        private ToolTip toolTip;

        /// <summary>
        /// Horizontal scale text to factor, e.g. "1:2000" gives 2.0. OKbtn_Click reads the grid
        /// through this map, so it must hold the same pairs as XscInvMap or a scale shown on load
        /// cannot be read back.
        /// </summary>
        public Dictionary<string, double> XscMap;

        public Dictionary<string, double> YscMap;

        /// <summary>
        /// Factor to scale text, used by loadFileList. Keys are doubles matched by exact equality,
        /// so a factor such as 0.2000001 finds no entry.
        /// </summary>
        public Dictionary<double, string> XscInvMap;

        public Dictionary<double, string> YscInvMap;

        /// <summary>
        /// Maps the Dir cell values "LR" and "RL" to arrow images. FileListForm_Load attaches it to
        /// the Dir column.
        /// </summary>
        private Hashtable imgMap;

        public List<FileRecord> outList;

        public FileListForm()
        {
            this.XscMap = new Dictionary<string, double>();
            this.YscMap = new Dictionary<string, double>();
            this.XscInvMap = new Dictionary<double, string>();
            this.YscInvMap = new Dictionary<double, string>();
            this.imgMap = new Hashtable();
            this.outList = new List<FileRecord>();
            this.XscMap.Add("1:200", 0.2);
            this.XscMap.Add("1:500", 0.5);
            this.XscMap.Add("1:1000", 1.0);
            this.XscMap.Add("1:2000", 2.0);
            this.XscMap.Add("1:5000", 5.0);
            this.YscMap.Add("1:50", 0.05);
            this.YscMap.Add("1:100", 0.1);
            this.YscMap.Add("1:200", 0.2);
            this.YscMap.Add("1:500", 0.5);
            this.XscInvMap.Add(0.2, "1:200");
            this.XscInvMap.Add(0.5, "1:500");
            this.XscInvMap.Add(1.0, "1:1000");
            this.XscInvMap.Add(2.0, "1:2000");
            this.XscInvMap.Add(5.0, "1:5000");
            this.YscInvMap.Add(0.05, "1:50");
            this.YscInvMap.Add(0.1, "1:100");
            this.YscInvMap.Add(0.2, "1:200");
            this.YscInvMap.Add(0.5, "1:500");
            this.imgMap.Add("LR", Resources.NavForward);
            this.imgMap.Add("RL", Resources.NavBack);
            this.InitializeComponent();
        }

        /// <summary>
        /// This runs at Load rather than in the constructor because the Dir column exists only
        /// after InitializeComponent has applied the ColumnInfo resource. With ImageAndText off,
        /// the cell shows only the arrow and not the "LR"/"RL" text.
        /// </summary>
        private void FileListForm_Load(object sender, EventArgs e)
        {
            this.fileTable.Cols["Dir"].ImageMap = this.imgMap;
            this.fileTable.Cols["Dir"].ImageAndText = false;
        }

        /// <summary>
        /// Appends one row per record and never clears the grid. The numbering restarts at 1, so a
        /// second call gives numbers that repeat those from the first call. The list is only read,
        /// even though it is passed by ref.
        /// </summary>
        public void loadFileList(ref List<FileRecord> list)
        {
            int fileNumber = 1;
            foreach (FileRecord current in list)
            {
                this.fileTable.Rows.Add();
                this.fileTable.Rows[this.fileTable.Rows.Count - 1]["Num"] = fileNumber;
                this.fileTable.Rows[this.fileTable.Rows.Count - 1]["Add"] = true;
                this.fileTable.Rows[this.fileTable.Rows.Count - 1]["File"] = current.fileName;
                string xScaleText;
                // The lookup needs exact double equality. A scale not in the map leaves xScaleText null
                // and the cell blank.
                this.XscInvMap.TryGetValue(current.scaleX, out xScaleText);
                this.fileTable.Rows[this.fileTable.Rows.Count - 1]["Xscale"] = xScaleText;
                string yScaleText;
                this.YscInvMap.TryGetValue(current.scaleY, out yScaleText);
                this.fileTable.Rows[this.fileTable.Rows.Count - 1]["Yscale"] = yScaleText;
                // Every loaded row starts as "LR", which OKbtn_Click turns into dir 0 whatever the
                // record's original dir was.
                this.fileTable.Rows[this.fileTable.Rows.Count - 1]["Dir"] = "LR";
                fileNumber++;
            }
        }

        /// <summary>
        /// Starts at row 1 because the grid is created with Rows.Count = 1, so row 0 already exists
        /// before any file is added and holds no file. Unticked rows are dropped, and the order of
        /// outList follows the grid's current row order, including any drag or sort.
        /// </summary>
        private void OKbtn_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < this.fileTable.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.fileTable.Rows[i]["Add"]))
                {
                    FileRecord fileRecord = new FileRecord();
                    fileRecord.fileName = Convert.ToString(this.fileTable.Rows[i]["File"]);
                    // A blank or unknown scale cell makes TryGetValue write 0.0, which replaces
                    // the FileRecord default of 0.2. For example, "1:500" gives 0.5 and an empty
                    // cell gives 0.
                    this.XscMap.TryGetValue(Convert.ToString(this.fileTable.Rows[i]["Xscale"]), out fileRecord.scaleX);
                    this.YscMap.TryGetValue(Convert.ToString(this.fileTable.Rows[i]["Yscale"]), out fileRecord.scaleY);
                    // Only "LR" gives dir 0. "RL" and any other text give 1.
                    if (Convert.ToString(this.fileTable.Rows[i]["Dir"]).Equals("LR"))
                    {
                        fileRecord.dir = 0;
                    }
                    else
                    {
                        fileRecord.dir = 1;
                    }
                    this.outList.Add(fileRecord);
                }
            }
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// The tooltip shows the text of the column-2 cell under the pointer. Other cells inside
        /// the grid give an empty tooltip, and pointing at row 0 or column 0, or outside the cells,
        /// clears it.
        /// </summary>
        private void fileTable_MouseMove(object sender, MouseEventArgs e)
        {
            string tooltipText = "";
            if (this.fileTable.MouseCol > 0 && this.fileTable.MouseCol < this.fileTable.Cols.Count && this.fileTable.MouseRow > 0 && this.fileTable.MouseRow < this.fileTable.Rows.Count)
            {
                if (this.fileTable.MouseCol == 2)
                {
                    try
                    {
                        tooltipText = Convert.ToString(this.fileTable[this.fileTable.MouseRow, 2]);
                    }
                    catch
                    {
                    }
                }
                // SetToolTip is called only when the text changes, so moving within one cell does
                // not reset the tooltip over and over.
                if (!tooltipText.Equals(this.toolTip.GetToolTip(this.fileTable)))
                {
                    this.toolTip.SetToolTip(this.fileTable, tooltipText);
                    return;
                }
            }
            else
            {
                this.toolTip.SetToolTip(this.fileTable, "");
            }
        }

        /// <summary>
        /// Column 2 takes the grid width less 234, e.g. 465 − 234 = 231. With a form 500 wide and
        /// 75-wide buttons, OK starts at 250 − 78 = 172 and Cancel at 253, leaving a 6-pixel gap
        /// centred on the form.
        /// </summary>
        private void fileTable_Resize(object sender, EventArgs e)
        {
            double width = this.fileTable.Width - 234.0;
            this.fileTable.Cols[2].Width = (int)width;
            this.OKbtn.Left = base.Width / 2 - (this.OKbtn.Width + 3);
            this.CancelBtn.Left = base.Width / 2 + 3;
        }

        /// <summary>
        /// Writes each row's index into "Num", so after any reorder the rows read 1..n from the top
        /// again. For example, a row dragged from position 3 to the top becomes 1.
        /// </summary>
        private void fileTable_renumber()
        {
            for (int i = 1; i < this.fileTable.Rows.Count; i++)
            {
                this.fileTable.Rows[i]["Num"] = i;
            }
        }

        private void fileTable_AfterDragRow(object sender, DragRowColEventArgs e)
        {
            this.fileTable_renumber();
        }

        private void fileTable_AfterSort(object sender, SortColEventArgs e)
        {
            this.fileTable_renumber();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog. The grid's columns and styles come from resource strings, and only
        /// rows can be dragged, which in turn triggers the renumbering in fileTable_AfterDragRow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FileListForm));
            this.OKbtn = new Button();
            this.CancelBtn = new Button();
            this.fileTable = new C1FlexGrid();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)this.fileTable).BeginInit();
            base.SuspendLayout();
            this.OKbtn.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.OKbtn.Location = new System.Drawing.Point(166, 135);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 0;
            this.OKbtn.Text = "OK";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new EventHandler(this.OKbtn_Click);
            this.CancelBtn.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.CancelBtn.Location = new System.Drawing.Point(247, 135);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Отмена";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new EventHandler(this.CancelBtn_Click);
            this.fileTable.AllowDragging = AllowDraggingEnum.Rows;
            this.fileTable.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top);
            this.fileTable.ColumnInfo = componentResourceManager.GetString("fileTable.ColumnInfo");
            this.fileTable.ExtendLastCol = true;
            this.fileTable.Location = new System.Drawing.Point(12, 3);
            this.fileTable.Name = "fileTable";
            this.fileTable.Rows.Count = 1;
            this.fileTable.Rows.DefaultSize = 17;
            this.fileTable.SelectionMode = SelectionModeEnum.Cell;
            this.fileTable.ShowButtons = ShowButtonsEnum.Never;
            this.fileTable.Size = new System.Drawing.Size(465, 123);
            this.fileTable.StyleInfo = componentResourceManager.GetString("fileTable.StyleInfo");
            this.fileTable.TabIndex = 2;
            this.fileTable.MouseMove += new MouseEventHandler(this.fileTable_MouseMove);
            this.fileTable.Resize += new EventHandler(this.fileTable_Resize);
            this.fileTable.AfterDragRow += new DragRowColEventHandler(this.fileTable_AfterDragRow);
            this.fileTable.AfterSort += new SortColEventHandler(this.fileTable_AfterSort);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(489, 167);
            base.Controls.Add(this.fileTable);
            base.Controls.Add(this.CancelBtn);
            base.Controls.Add(this.OKbtn);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 100);
            base.Name = "FileListForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Список файлов для редактирования";
            base.Load += new EventHandler(this.FileListForm_Load);
            ((ISupportInitialize)this.fileTable).EndInit();
            base.ResumeLayout(false);
        }
    }
}
