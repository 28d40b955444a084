/*
 * Fills, sizes and edits a profile grid whose records run either down the rows (vertical layout)
 * or across the columns (horizontal layout). Each field is found by the integer tag 0–6 in the
 * UserData of its column or row, not by a fixed position. Grid index i always maps to record i-1
 * of dataList, because index 0 is the header. The insert and delete handlers change the grid and
 * dataList together, after first storing a snapshot in undoFiler, and then call renumber and
 * CalcPicketLength. The settings handler rebuilds styles, refills the grid and calls the resize
 * logic last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Windows.Forms.VisualStyles;

namespace ReadProfile
{
	public partial class EditProfForm : Form
	{
		/// <summary>
		/// Fills the vertical layout, one grid row per record. It first finds the column for each
		/// field tag 1–6; a tag that no column carries leaves its index at 0, the number column.
		/// </summary>
		void fillTable_vertical(){
			int otm_prof_col = 0, dist_prof_col = 0, otm_podv_col = 0, dist_podv_col = 0, pk_len_col = 0, pk_col = 0;
			for (int i=0; i<table_ep.Cols.Count; i++){
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 1)
					otm_prof_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 2)
					dist_prof_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 3)
					pk_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 4)
					otm_podv_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 5)
					dist_podv_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 6)
					pk_len_col = i;
			}
			
			// Number cells switch between the "Fixed" and "Fixed2" styles each time FileName
			// differs from the previous record's, so each run of records from one file gets one
			// shade. switcher starts at 1, so the first run flips it to 0 and gets "Fixed".
			// Example: files A,A,B,A give Fixed, Fixed, Fixed2, Fixed.
			String prevFile = "";
			int switcher = 1;
			
			CellStyle curCellStyle = table_ep.Styles["Fixed"];
			for (var i = 1; i <= dataList.Count; i++) {
				DataRecord rec = dataList.getRecord (i-1);
				// Inserting at i places rows in record order after header row 0.
				table_ep.Rows.Insert(i);
				table_ep.Rows[i].Height = settings.rowHeight_val;
				
				// Every row first gets an unchecked box in the tag-6 column; it is switched to
				// Checked only when rec.Checked is set.
				table_ep.SetCellCheck (i, pk_len_col, CheckEnum.Unchecked);
				table_ep.Rows[i].AllowDragging = false;
				table_ep.Rows[i].AllowMerging = false;
				table_ep.Rows[i].AllowResizing = false;
				// Column 0 holds the 1-based position, not a value from the record.
				table_ep.Rows [i][0] = i;
				table_ep.Rows [i][otm_prof_col] = rec.get_Otm_prof_str(settings.otmProfPrec);
				table_ep.Rows [i][dist_prof_col] = rec.get_Dist_prof_str(settings.distProfPrec);
				table_ep.Rows [i][pk_col] = rec.Picket;
				table_ep.Rows [i][otm_podv_col] = rec.get_Otm_podv_str(settings.otmPodvPrec);
				table_ep.Rows [i][dist_podv_col] = rec.get_Dist_podv_str(settings.distPodvPrec);
				if (rec.Checked)
					table_ep.SetCellCheck (i, pk_len_col, CheckEnum.Checked);
				if (!prevFile.Equals(rec.FileName)){
					if (switcher == 0)
						switcher = 1;
					else
						switcher = 0;
					
					if (switcher == 0)
						curCellStyle = table_ep.Styles["Fixed"];
					else
						curCellStyle = table_ep.Styles["Fixed2"];
					prevFile = rec.FileName;
				}
				CellRange rcs = table_ep.GetCellRange(i,0,i,0);
				rcs.Style = curCellStyle;
				
				// Errors from the gap checks or style lookups are swallowed, so such a record
				// loses only its highlighting; its values are already written.
				try {
					// When isEqual_Otm with settings.otmGap returns false, both elevation cells
					// get "otmGapNorm"; distance cells work the same way with distGap.
					if(!rec.isEqual_Otm(settings.otmGap)){
						CellRange rsc = table_ep.GetCellRange(i,otm_prof_col,i,otm_prof_col);
						rsc.Style = table_ep.Styles["otmGapNorm"];
						
						rsc = table_ep.GetCellRange(i,otm_podv_col,i,otm_podv_col);
						rsc.Style = table_ep.Styles["otmGapNorm"];
					}
					
					if(!rec.isEqual_Dist(settings.distGap)){
						CellRange rsc = table_ep.GetCellRange(i,dist_prof_col,i,dist_prof_col);
						rsc.Style = table_ep.Styles["distGapNorm"];
						
						rsc = table_ep.GetCellRange(i,dist_podv_col,i,dist_podv_col);
						rsc.Style = table_ep.Styles["distGapNorm"];
					}
				} catch {}
			}
		}
		
		/// <summary>
		/// Picks the sizing routine from the layout flags. The settings handler also calls this
		/// directly with null arguments.
		/// </summary>
		void table_ep_Resize(object sender, EventArgs e)
		{
			if (settings.tableHorizontal){
				if (settings.textHorizontal)
					Resize_horizontal_textHor();
				else
					Resize_horizontal_textVer();
			} else {
				Resize_vertical();
			}
			
		}
		
		void Resize_horizontal_textHor(){
			// Gives the seven rows at indices 0–6 equal heights that fill the control height minus
			// 20 px. Example: Height 300 and rowHeight_val 20 give k = 280/140 = 2, so each row is
			// 40 px high.
			double k = (table_ep.Height - 20.0)/(7 * settings.rowHeight_val);
			table_ep.Rows[0].Height = (int)(settings.rowHeight_val * k);
			table_ep.Rows[1].Height = (int)(settings.rowHeight_val * k);
			table_ep.Rows[2].Height = (int)(settings.rowHeight_val * k);
			table_ep.Rows[3].Height = (int)(settings.rowHeight_val * k);
			table_ep.Rows[4].Height = (int)(settings.rowHeight_val * k);
			table_ep.Rows[5].Height = (int)(settings.rowHeight_val * k);
			table_ep.Rows[6].Height = (int)(settings.rowHeight_val * k);
		}
		
		void Resize_horizontal_textVer(){
			// Tag 0 marks the number row; tags 1–6 mark the field rows.
			int num_row = 0, otm_prof_row = 0, dist_prof_row = 0, pk_row = 0, otm_podv_row = 0, dist_podv_row = 0, pk_len_row = 0;
			for (int i=0; i<table_ep.Rows.Count; i++){
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 0)
					num_row = i;
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 1)
					otm_prof_row = i;
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 2)
					dist_prof_row = i;
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 3)
					pk_row = i;
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 4)
					otm_podv_row = i;
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 5)
					dist_podv_row = i;
				if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6)
					pk_len_row = i;
			}
			
			double row_num = 0, row1 = 0, row2 = 0, row3 = 0,row4 = 0,row5 = 0,row6 = 0, k;
			row_num = settings.rowHeight_val;
			// Each precision value 0–5 selects the matching rowWidth_N weight; any other value,
			// negative ones included, uses rowWidth_6.
			switch (settings.otmProfPrec){
				case 0: row1 = settings.rowWidth_0;break;
				case 1: row1 = settings.rowWidth_1;break;
				case 2: row1 = settings.rowWidth_2;break;
				case 3: row1 = settings.rowWidth_3;break;
				case 4: row1 = settings.rowWidth_4;break;
				case 5: row1 = settings.rowWidth_5;break;
				default: row1 = settings.rowWidth_6;break;
			}
			switch (settings.distProfPrec){
				case 0: row2 = settings.rowWidth_0;break;
				case 1: row2 = settings.rowWidth_1;break;
				case 2: row2 = settings.rowWidth_2;break;
				case 3: row2 = settings.rowWidth_3;break;
				case 4: row2 = settings.rowWidth_4;break;
				case 5: row2 = settings.rowWidth_5;break;
				default: row2 = settings.rowWidth_6;break;
			}
			row3 = settings.rowWidth_pk;
			switch (settings.otmPodvPrec){
				case 0: row4 = settings.rowWidth_0;break;
				case 1: row4 = settings.rowWidth_1;break;
				case 2: row4 = settings.rowWidth_2;break;
				case 3: row4 = settings.rowWidth_3;break;
				case 4: row4 = settings.rowWidth_4;break;
				case 5: row4 = settings.rowWidth_5;break;
				default: row4 = settings.rowWidth_6;break;
			}
			switch (settings.distPodvPrec){
				case 0: row5 = settings.rowWidth_0;break;
				case 1: row5 = settings.rowWidth_1;break;
				case 2: row5 = settings.rowWidth_2;break;
				case 3: row5 = settings.rowWidth_3;break;
				case 4: row5 = settings.rowWidth_4;break;
				case 5: row5 = settings.rowWidth_5;break;
				default: row5 = settings.rowWidth_6;break;
			}
			// The checkbox row (tag 6) is weighted like the number row, with rowHeight_val.
			row6 = settings.rowHeight_val;
			// k spreads the height left after 20 px across the weights. Each height is weight*k
			// truncated to an int, so the rows together can fall a few pixels short of filling the
			// control.
			k = (table_ep.Height - 20)/(row_num + row1 + row2 + row3 + row4 + row5 + row6);
			table_ep.Rows[num_row].Height = (int)(row_num * k);
			table_ep.Rows[otm_prof_row].Height = (int)(row1 * k);
			table_ep.Rows[dist_prof_row].Height = (int)(row2 * k);
			table_ep.Rows[pk_row].Height = (int)(row3 * k);
			table_ep.Rows[otm_podv_row].Height = (int)(row4 * k);
			table_ep.Rows[dist_podv_row].Height = (int)(row5 * k);
			table_ep.Rows[pk_len_row].Height = (int)(row6 * k);
		}
		
		/// <summary>
		/// The column version of the weighted sizing: the number column uses rowWidth_num, the
		/// picket column rowWidth_pk, the checkbox column rowWidth_ch, and the value columns use
		/// precision-based weights.
		/// </summary>
		void Resize_vertical(){
			int num_col = 0, otm_prof_col = 0, dist_prof_col = 0, pk_col = 0, otm_podv_col = 0, dist_podv_col = 0, pk_len_col = 0;
			for (int i=0; i<table_ep.Cols.Count; i++){
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 0)
					num_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 1)
					otm_prof_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 2)
					dist_prof_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 3)
					pk_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 4)
					otm_podv_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 5)
					dist_podv_col = i;
				if (Convert.ToInt32(table_ep.Cols[i].UserData) == 6)
					pk_len_col = i;
			}
			
			double col_num = 0, col1 = 0, col2 = 0, col3 = 0,col4 = 0,col5 = 0,col6 = 0, k;
			col_num = settings.rowWidth_num;
			switch (settings.otmProfPrec){
				case 0: col1 = settings.rowWidth_0;break;
				case 1: col1 = settings.rowWidth_1;break;
				case 2: col1 = settings.rowWidth_2;break;
				case 3: col1 = settings.rowWidth_3;break;
				case 4: col1 = settings.rowWidth_4;break;
				case 5: col1 = settings.rowWidth_5;break;
				default: col1 = settings.rowWidth_6;break;
			}
			switch (settings.distProfPrec){
				case 0: col2 = settings.rowWidth_0;break;
				case 1: col2 = settings.rowWidth_1;break;
				case 2: col2 = settings.rowWidth_2;break;
				case 3: col2 = settings.rowWidth_3;break;
				case 4: col2 = settings.rowWidth_4;break;
				case 5: col2 = settings.rowWidth_5;break;
				default: col2 = settings.rowWidth_6;break;
			}
			col3 = settings.rowWidth_pk;
			switch (settings.otmPodvPrec){
				case 0: col4 = settings.rowWidth_0;break;
				case 1: col4 = settings.rowWidth_1;break;
				case 2: col4 = settings.rowWidth_2;break;
				case 3: col4 = settings.rowWidth_3;break;
				case 4: col4 = settings.rowWidth_4;break;
				case 5: col4 = settings.rowWidth_5;break;
				default: col4 = settings.rowWidth_6;break;
			}
			switch (settings.distPodvPrec){
				case 0: col5 = settings.rowWidth_0;break;
				case 1: col5 = settings.rowWidth_1;break;
				case 2: col5 = settings.rowWidth_2;break;
				case 3: col5 = settings.rowWidth_3;break;
				case 4: col5 = settings.rowWidth_4;break;
				case 5: col5 = settings.rowWidth_5;break;
				default: col5 = settings.rowWidth_6;break;
			}
			col6 = settings.rowWidth_ch;
			// Example: Width 520 with weights summing to 250 gives k = 2, so a column weighted 60
			// becomes 120 px wide.
			k = (table_ep.Width - 20)/(col_num + col1 + col2 + col3 + col4 + col5 + col6);
			table_ep.Cols[num_col].Width = (int)(col_num * k);
			table_ep.Cols[otm_prof_col].Width = (int)(col1 * k);
			table_ep.Cols[dist_prof_col].Width = (int)(col2 * k);
			table_ep.Cols[pk_col].Width = (int)(col3 * k);
			table_ep.Cols[otm_podv_col].Width = (int)(col4 * k);
			table_ep.Cols[dist_podv_col].Width = (int)(col5 * k);
			table_ep.Cols[pk_len_col].Width = (int)(col6 * k);
		}

		/// <summary>
		/// Adjusts the cell editor only in the horizontal layout with vertical text, and only on
		/// rows tagged 1–5; header row 0 is skipped. row_type stays 0, so nothing happens, when no
		/// editor exists. The cast requires the active editor to be a TextBox.
		/// </summary>
		void table_ep_SetupEditor(object sender, RowColEventArgs e)
		{
			if (e.Row < 1) return;
			int row_type = 0;
			if (settings.tableHorizontal && !settings.textHorizontal && table_ep.Editor != null)
				row_type = Convert.ToInt32(table_ep.Rows[e.Row].UserData);
			if (settings.tableHorizontal && !settings.textHorizontal){
				if (row_type == 1 || row_type == 2 || row_type == 3 || row_type == 4 || row_type == 5)
				{
					if (table_ep.Editor != null) {
						TextBox textBox = (TextBox) table_ep.Editor;
						textBox.Height = settings.editorHeight;
						textBox.Width = settings.editorWidth;
						// When the editor sized from settings would run past the grid's right
						// edge, it moves left by its excess over the column width plus twice its
						// left margin. Example: colW 40, width 100 and margin 3 move it 66 px.
						if (textBox.Location.X + textBox.Width > table_ep.Width){
							int colW = table_ep.Cols[e.Col].Width;
							Point tmpPoint = new Point(textBox.Location.X - (textBox.Width - colW + 2*textBox.Margin.Left), textBox.Location.Y);
							textBox.Location = tmpPoint;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// On OK this saves the settings, clears the grid, applies the new font size and calls
		/// formTable. Next it recolours the editor, the gap styles and the group style, so that
		/// fillTable draws with the new colours. Resizing runs last, so the new precision weights
		/// take effect.
		/// </summary>
		void настройкаToolStripMenuItem_Click(object sender, EventArgs e)
		{
			settingsForm settDlg = new ReadProfile.settingsForm();
			settDlg.m_parentForm = this;
			
			if (settDlg.ShowDialog() == DialogResult.OK){
				settings.saveSettings();
				
				table_ep.Clear();
				
				Font f = new Font(table_ep.Styles.Normal.Font.FontFamily, settings.fontSize);
				table_ep.Styles.Normal.Font = f;
				
				formTable();
				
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
				
				fillTable();
				
				table_ep_Resize(null, null);
				
			}
		}
		
		/// <summary>
		/// The window size is saved on every close. The save-session prompt appears only when
		/// exitCode is 0 and records are loaded.
		/// </summary>
		void EditProfForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			settings.EditProfFormSize = this.Size;
			settings.saveSettings();
			
			if (exitCode == 0 && dataList.Count > 0 && MessageBox.Show("Сохранить текущий сеанс редактирования?", "Запрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
				сохранитьСеансToolStripMenuItem_Click(null, null);
			}
		}
		
		/// <summary>
		/// Shows a tooltip for the cell under the mouse. Header row 0 and column 0 are excluded.
		/// Because &amp;&amp; binds tighter than ||, each test reads as (horizontal layout and row
		/// tag) or (vertical layout and column tag).
		/// </summary>
		void table_ep_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			String strMessage = "";
			if (table_ep.MouseCol > 0 && table_ep.MouseCol < table_ep.Cols.Count && table_ep.MouseRow > 0 && table_ep.MouseRow < table_ep.Rows.Count){
				if (settings.tableHorizontal && Convert.ToInt32(table_ep.Rows[table_ep.MouseRow].UserData) == 3 || !settings.tableHorizontal && Convert.ToInt32(table_ep.Cols[table_ep.MouseCol].UserData) == 3){
					try{
						// The record index is the column minus 1 in the horizontal layout and the
						// row minus 1 in the vertical one, matching the fill order.
						int rowNum = 0;
						if (settings.tableHorizontal)
							rowNum = table_ep.MouseCol - 1;
						else
							rowNum = table_ep.MouseRow - 1;
						DataRecord rec = dataList.getRecord(rowNum);
						// Converts the picket length step to a count of decimals: a step of 0.01
						// gives log10(100) = 2.
						int prec = (int)Math.Log10(1.0 / settings.pkLengthPrec);
						strMessage = "Длина пикета " + rec.get_Picket_length_str(prec) + "м";
					} catch {}
				}
				
				if (settings.tableHorizontal && Convert.ToInt32(table_ep.Rows[table_ep.MouseRow].UserData) == 0 || !settings.tableHorizontal && Convert.ToInt32(table_ep.Cols[table_ep.MouseCol].UserData) == 0){
					try{
						int rowNum = 0;
						if (settings.tableHorizontal)
							rowNum = table_ep.MouseCol - 1;
						else
							rowNum = table_ep.MouseRow - 1;
						DataRecord rec = dataList.getRecord(rowNum);
						strMessage = rec.FileName;
					} catch {}
				}
				
				// When the cell is neither tag 3 nor tag 0, the empty string clears the tooltip.
				toolTip.SetToolTip (table_ep, strMessage);
			}
		}
		
		void выходToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Setting exitCode to 0 makes the closing handler offer to save the session.
			exitCode = 0;
			this.Close();
		}
		
		void удалитьКолонкуToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The snapshot is stored before anything changes, so undo brings back the list as it
			// was before the deletion.
			undoFiler.add(dataList);
			undoBtn.Enabled = true;
			отменитьToolStripMenuItem.Enabled = true;
			
			deleteColumn();
			renumber();
			dataList.CalcPicketLength(settings.pkLengthPrec);
		}
		
		/// <summary>
		/// Removes the record under the cursor from both the grid and dataList at grid index minus
		/// 1, so the two stay aligned. When findGroup reports that the removed record's file no
		/// longer occurs, the grid is cleared and refilled so the group shading alternates
		/// correctly again.
		/// </summary>
		void deleteColumn(){
			String fileName = "";
			if (settings.tableHorizontal){
				if (table_ep.Col > 0){
					// Kept before the removal, which moves the cursor off a last column.
					int col = table_ep.Col;
					fileName = dataList.getRecord(table_ep.Col - 1).FileName;
					table_ep.Cols.Remove(table_ep.Col);
					dataList.delRecord(col - 1);
				}
			} else if (table_ep.Row > 0){
				int row = table_ep.Row;
				fileName = dataList.getRecord(table_ep.Row - 1).FileName;
				table_ep.Rows.Remove(table_ep.Row);
				dataList.delRecord(row - 1);
			}
			
			if (!dataList.findGroup(fileName)){
				clearTable();
				fillTable();
			}
		}
		
		/// <summary>
		/// Inserts an empty DataRecord before the cursor position. It takes the FileName of the
		/// record it displaces, so it joins that file's group. The new grid column or row copies
		/// width and style from its neighbour at index+1, which is the displaced one.
		/// </summary>
		void вставитьКолонкуДоToolStripMenuItem_Click(object sender, EventArgs e)
		{
			undoFiler.add(dataList);
			undoBtn.Enabled = true;
			отменитьToolStripMenuItem.Enabled = true;
			
			if (settings.tableHorizontal){
				if (table_ep.Col > 0){
					int numCol = table_ep.Col;
					table_ep.Cols.Insert(numCol);
					DataRecord rec = new DataRecord();
					rec.FileName = dataList.getRecord(numCol - 1).FileName;
					dataList.insRecord(numCol - 1, rec);
					table_ep.Cols[numCol].AllowSorting = false;
					table_ep.Cols[numCol].Width = table_ep.Cols[numCol + 1].Width;
					table_ep.Cols[numCol].Style = table_ep.Cols[numCol + 1].Style;
					CellRange rcs1 = table_ep.GetCellRange(0,numCol,0,numCol);
					CellRange rcs2 = table_ep.GetCellRange(0,numCol + 1,0,numCol + 1);
					rcs1.Style = rcs2.Style;
					// Only the first seven rows are searched for tag 6; the new column gets an
					// unchecked box in that row.
					for (int i=0; i<7; i++){
						if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6){
							table_ep.SetCellCheck (i, numCol, CheckEnum.Unchecked);
							break;
						}
					}
				}
			} else if (table_ep.Row > 0){
				int numRow = table_ep.Row;
				table_ep.Rows.Insert(numRow);
				DataRecord rec = new DataRecord();
				rec.FileName = dataList.getRecord(numRow - 1).FileName;
				dataList.insRecord(numRow - 1, rec);
				// The number cell takes the next row's style, so the new row keeps the group's
				// shade.
				CellRange rcs1 = table_ep.GetCellRange(numRow,0,numRow,0);
				rcs1.Style = table_ep.GetCellRange(numRow + 1,0,numRow + 1,0).Style;
				
				for (int i=0; i<7; i++){
					if (Convert.ToInt32(table_ep.Cols[i].UserData) == 6){
						table_ep.SetCellCheck (numRow, i, CheckEnum.Unchecked);
						break;
					}
				}
			}
			
			// Renumbering and recalculating picket lengths are needed because every later position
			// has shifted by one.
			renumber();
			dataList.CalcPicketLength(settings.pkLengthPrec);
		}
	}
}
