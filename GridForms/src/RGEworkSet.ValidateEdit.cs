/*
 * Validates in-place edits to columns 2 to 7 of c1FlexGrid1. When the edited row is in use by
 * holes, it also copies the new value into the parent form's data. Each column branch reads the
 * cell's current value and trims the typed text, and it accepts the edit untouched when the two
 * match. Columns 2 and 3 also turn away blank values and values already used on another row. If
 * the РГЭ table in tmpHoleDataSet references the row, the user is asked to confirm. On Yes, the
 * typed text goes to parent.c1FlexGrid2, tmpHoleDataSet, holeDataSet and rgeDataSet, and
 * parent.WorkSetEdited is set; on No, the old text is put back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GridForms
{
	public partial class RGEworkSet:Form
	{
		/// <summary>
		/// Every path that returns sets e.Cancel to false. A rejected value is therefore undone by
		/// writing the old text back into the editor, not by keeping the editor open. The column
		/// checks are separate ifs, but e.Col can match only one of them.
		/// </summary>
		private void c1FlexGrid1_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			// Holds the cell value from before the edit; it serves as the "unchanged" test, the
			// restore value, and in columns 2 and 3 the key for finding rows in the other data
			// sets.
			string oldname;
			if(e.Col==2){
				try {
					// GetData still returns the committed value here, because the typed text lives
					// only in the editor until validation ends.
					oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Naimen"));
					string name = c1FlexGrid1.Editor.Text;
					name = name.Trim();
					// The comparison uses the trimmed text, so an edit that only adds leading or
					// trailing spaces counts as no change.
					if(oldname==name){
						e.Cancel = false;
						return;}
					// A value made only of spaces trims to empty and is refused in the same way.
					if(name==""){
						MessageBox.Show("Не введено краткое имя");
						c1FlexGrid1.Editor.Text = oldname;
						e.Cancel = false;
						return;
					}
					// The loop starts at row 1, so row 0 is never compared. The edited row is
					// skipped so it is not matched against its own old value. Example: typing "A"
					// in row 2 while row 4 holds "A" shows the message and restores the old name.
					for(int i = 1; i < c1FlexGrid1.Rows.Count; i++){
						if(i!=e.Row && name==Convert.ToString(c1FlexGrid1.GetData(i, "Naimen"))){
							MessageBox.Show("Краткое имя уже существует");
							c1FlexGrid1.Editor.Text = oldname;
							e.Cancel = false;
							return;}
					}
					// p becomes true when at least one row in the РГЭ table of tmpHoleDataSet
					// carries the old short name. If none does, no prompt appears, the new value
					// stays in this grid only, and no other data set is changed.
					bool p = false;
					for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
						if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Краткое наименование грунта"])==oldname){
							p = true;
							break;}
					}
					if(p){
						if(MessageBox.Show("Подтвердите изменение краткого имени\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes){
							// Column 2 of the parent grid holds the short name; every row whose
							// value equals the old name gets the new text.
							for(int i = 1; i <  parent.c1FlexGrid2.Rows.Count; i++){
								if(Convert.ToString( parent.c1FlexGrid2.GetData(i,2))==oldname){
									parent.c1FlexGrid2.SetData(i,2,c1FlexGrid1.Editor.Text);
								}
							}
							// The same rename is applied to tmpHoleDataSet, holeDataSet and the
							// Текущие_РГЭ table, each matched by its old value.
							for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Краткое наименование грунта"])==oldname){
									parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Краткое наименование грунта"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.holeDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.holeDataSet.Tables["РГЭ"].Rows[i]["Краткое наименование грунта"])==oldname){
									parent.holeDataSet.Tables["РГЭ"].Rows[i]["Краткое наименование грунта"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"])==oldname){
									parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Краткое наименование грунта"] = c1FlexGrid1.Editor.Text;
								}
							}
							// Tells the parent form that the working set has unsaved changes.
							parent.WorkSetEdited = true;}
						else{
							// When the user declines, the old name goes back into the editor, so
							// the cell keeps its previous value.
							c1FlexGrid1.Editor.Text = oldname;
							e.Cancel = false;
							return;}
					}
				}catch {}
			}			
			
			// Column 3 edits the number that columns 4 to 7 use as their lookup key. It is matched
			// as "Номер в ИГР" in the hole tables and as "Номер РГЭ" in Текущие_РГЭ, so the rename
			// updates both columns.
			if(e.Col==3){
				try {
					oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Number"));
					string name = c1FlexGrid1.Editor.Text;
					name = name.Trim();
					if(oldname==name){
						e.Cancel = false;
						return;}
					if(name==""){
						MessageBox.Show("Не введен № РГЭ");
						c1FlexGrid1.Editor.Text = oldname;
						e.Cancel = false;
						return;
					}
					for(int i = 1; i < c1FlexGrid1.Rows.Count; i++){
						if(i!=e.Row && name==Convert.ToString(c1FlexGrid1.GetData(i, "Number"))){
							MessageBox.Show("№ РГЭ уже существует");
							c1FlexGrid1.Editor.Text = oldname;
							e.Cancel = false;
							return;}
					}
					bool p = false;
					for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
						if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==oldname){
							p = true;
							break;}
					}
					if(p){
						if(MessageBox.Show("Подтвердите изменение № РГЭ\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes){

							// Column 3 of the parent grid holds the number, and it is rewritten
							// wherever it equals the old number.
							for(int i = 1; i <  parent.c1FlexGrid2.Rows.Count; i++){
								if(Convert.ToString( parent.c1FlexGrid2.GetData(i,3))==oldname){
									parent.c1FlexGrid2.SetData(i,3,c1FlexGrid1.Editor.Text);
								}
							}
							for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==oldname){
									parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.holeDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==oldname){
									parent.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"])==oldname){
									parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"] = c1FlexGrid1.Editor.Text;
								}
							}
							parent.WorkSetEdited = true;}
						else{
							c1FlexGrid1.Editor.Text = oldname;
							e.Cancel = false;
							return;}
					}
				}catch {}
			}

			// Column 4 has no blank or duplicate check. Rows are found by the row's Number, not by
			// the old index. Example: with Number "3", every parent-grid row whose column 3 is "3"
			// has its column 4 overwritten, whatever index it held before.
			if(e.Col==4){
				try {
					// The number is read before any change, so it identifies the РГЭ even when the
					// edited field differs between tables.
					string number = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Number"));
					oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, "GIndex"));
					string name = c1FlexGrid1.Editor.Text;
					name = name.Trim();
					if(oldname==name){
						e.Cancel = false;
						return;}

					bool p = false;
					for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
						if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
							p = true;
							break;}
					}
					if(p){
						if(MessageBox.Show("Подтвердите изменение геологического индекса\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes){
							for(int i = 1; i <  parent.c1FlexGrid2.Rows.Count; i++){
								// The match is on column 3, the number, and the write goes to
								// column 4, the geological index.
								if(Convert.ToString( parent.c1FlexGrid2.GetData(i,3))==number){
									parent.c1FlexGrid2.SetData(i,4,c1FlexGrid1.Editor.Text);
								}
							}
							for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
									parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Геологический индекс"] = c1FlexGrid1.Editor.Text;
								}
							}
							
							for(int i = 0; i < parent.holeDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
									parent.holeDataSet.Tables["РГЭ"].Rows[i]["Геологический индекс"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"])==number){
									parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Геологический индекс"] = c1FlexGrid1.Editor.Text;
								}
							}
							parent.WorkSetEdited = true;}
						else{
							c1FlexGrid1.Editor.Text = oldname;
							e.Cancel = false;
							return;}
					}
				}catch {}
			}

			
			// Follows the column 4 pattern for the consistency field: parent-grid column 5 and the
			// Консистенция column in each table.
			if(e.Col==5){
				try {
					string number = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Number"));
					oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Cons"));
					string name = c1FlexGrid1.Editor.Text;
					name = name.Trim();
					if(oldname==name){
						e.Cancel = false;
						return;}
					bool p = false;
					for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
						if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
							p = true;
							break;}
					}
					if(p){

						if(MessageBox.Show("Подтвердите изменение консистенции\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes){

							for(int i = 1; i <  parent.c1FlexGrid2.Rows.Count; i++){
								if(Convert.ToString( parent.c1FlexGrid2.GetData(i,3))==number){
									parent.c1FlexGrid2.SetData(i,5,c1FlexGrid1.Editor.Text);
								}
							}
							for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
									parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Консистенция"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.holeDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
									parent.holeDataSet.Tables["РГЭ"].Rows[i]["Консистенция"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"])==number){
									parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Консистенция"] = c1FlexGrid1.Editor.Text;
								}
							}
							parent.WorkSetEdited = true;}
						else{
							c1FlexGrid1.Editor.Text = oldname;
							e.Cancel = false;
							return;}
					}
				}catch {}
			}
			
			
				// Follows the same pattern for the construction group, with parent-grid column 10.
				// It also renames the entry in the СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА reference table and
				// can update the settings file.
				if(e.Col==6){
				try {
					string number = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Number"));
					oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, "SGG"));
					string name = c1FlexGrid1.Editor.Text;
					name = name.Trim();
					if(oldname==name){
						e.Cancel = false;
						return;}
					bool p = false;
					for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
						if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
							p = true;
							break;}
					}
					if(p){

						if(MessageBox.Show("Подтвердите изменение стр. группы грунта\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes){
							for(int i = 1; i <  parent.c1FlexGrid2.Rows.Count; i++){
								if(Convert.ToString( parent.c1FlexGrid2.GetData(i,3))==number){
									parent.c1FlexGrid2.SetData(i,10,c1FlexGrid1.Editor.Text);
								}
							}
							for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"]).Equals(number)){
									parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Строительная группа"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.holeDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
									parent.holeDataSet.Tables["РГЭ"].Rows[i]["Строительная группа"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"])==number){
									parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Строительная группа"] = c1FlexGrid1.Editor.Text;
								}
							}
							// The search matches on the old group name, not the РГЭ number. The
							// break means only the first matching row of the reference table is
							// renamed.
							for(int i = 0;i < parent.rgeDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows.Count;i++){
								if(Convert.ToString(parent.rgeDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Строительная группа"]).Equals(oldname)){
									parent.rgeDataSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"].Rows[i]["Строительная группа"] = c1FlexGrid1.Editor.Text;
									break;
								}
							}
							parent.WorkSetEdited = true;
							
							// A second, separate prompt. Declining it leaves all the in-memory
							// changes above in place and skips only ModifySggXmlFile.
							if(MessageBox.Show("Подтвердите изменение стр. группы грунта\nв файле настроек", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes){
									ModifySggXmlFile(oldname,c1FlexGrid1.Editor.Text);
							}
						}
						else{
							c1FlexGrid1.Editor.Text = oldname;
							e.Cancel = false;
							return;}
					}
				}catch {}
			}
	
			
			// Follows the same pattern for the full soil description, written to parent-grid
			// column 11 and to the description column of each table.
			if(e.Col==7){
				try {
					string number = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Number"));
					oldname = Convert.ToString(c1FlexGrid1.GetData(e.Row, "Designation"));
					string name = c1FlexGrid1.Editor.Text;
					name = name.Trim();

					if(oldname==name){
						e.Cancel = false;
						return;}
					bool p = false;
					for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
						if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
							p = true;
							break;}
					}
					if(p){
						if(MessageBox.Show("Подтвердите изменение полного описания грунта\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes){
							for(int i = 1; i <  parent.c1FlexGrid2.Rows.Count; i++){
								if(Convert.ToString( parent.c1FlexGrid2.GetData(i,3))==number){
									 parent.c1FlexGrid2.SetData(i,11,c1FlexGrid1.Editor.Text);
								}
							}
							for(int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
									parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Полное описание грунта"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.holeDataSet.Tables["РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.holeDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"])==number){
									parent.holeDataSet.Tables["РГЭ"].Rows[i]["Полное описание грунта"] = c1FlexGrid1.Editor.Text;
								}
							}
							for(int i = 0; i < parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++){
								if(Convert.ToString(parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Номер РГЭ"])==number){
									parent.rgeDataSet.Tables["Текущие_РГЭ"].Rows[i]["Полное описание  грунта"] = c1FlexGrid1.Editor.Text;
								}
							}
							parent.WorkSetEdited = true;}
						else{
							c1FlexGrid1.Editor.Text = oldname;
							// This branch does not return after restoring, but it is the last
							// check in the method, so control ends here in either case.
							e.Cancel = false;}
					}
				}catch {}
			}
		}
	}
}
