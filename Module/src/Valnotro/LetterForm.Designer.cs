namespace Valnotro.Forms
{
  partial class LetterForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      this.checkForeman = new System.Windows.Forms.CheckBox();
      this.checkEtalon = new System.Windows.Forms.CheckBox();
      this.checkHolder = new System.Windows.Forms.CheckBox();
      this.checkEquip = new System.Windows.Forms.CheckBox();
      this.checkBrigadier = new System.Windows.Forms.CheckBox();
      this.checkDefectoscopist = new System.Windows.Forms.CheckBox();
      this.checkTuner = new System.Windows.Forms.CheckBox();
      this.checkTekhnik = new System.Windows.Forms.CheckBox();
      this.labelTextBoxMayName = new System.Windows.Forms.Label();
      this.textBoxMayName = new System.Windows.Forms.TextBox();
      this.labelNumDorRab = new System.Windows.Forms.Label();
      this.numDorRab = new System.Windows.Forms.NumericUpDown();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // checkForeman
      // 
      this.checkForeman.AutoSize = true;
      this.checkForeman.Location = new System.Drawing.Point(12, 14);
      this.checkForeman.Name = "checkForeman";
      this.checkForeman.TabIndex = 0;
      this.checkForeman.Text = "Прораб";
      // 
      // checkEtalon
      // 
      this.checkEtalon.AutoSize = true;
      this.checkEtalon.Location = new System.Drawing.Point(12, 42);
      this.checkEtalon.Name = "checkEtalon";
      this.checkEtalon.TabIndex = 1;
      this.checkEtalon.Text = "Эталон";
      // 
      // checkHolder
      // 
      this.checkHolder.AutoSize = true;
      this.checkHolder.Location = new System.Drawing.Point(12, 70);
      this.checkHolder.Name = "checkHolder";
      this.checkHolder.TabIndex = 2;
      this.checkHolder.Text = "Держатель";
      // 
      // checkEquip
      // 
      this.checkEquip.AutoSize = true;
      this.checkEquip.Location = new System.Drawing.Point(12, 98);
      this.checkEquip.Name = "checkEquip";
      this.checkEquip.TabIndex = 3;
      this.checkEquip.Text = "Оборудование";
      // 
      // checkBrigadier
      // 
      this.checkBrigadier.AutoSize = true;
      this.checkBrigadier.Location = new System.Drawing.Point(12, 126);
      this.checkBrigadier.Name = "checkBrigadier";
      this.checkBrigadier.TabIndex = 4;
      this.checkBrigadier.Text = "Бригадир";
      // 
      // checkDefectoscopist
      // 
      this.checkDefectoscopist.AutoSize = true;
      this.checkDefectoscopist.Location = new System.Drawing.Point(12, 154);
      this.checkDefectoscopist.Name = "checkDefectoscopist";
      this.checkDefectoscopist.TabIndex = 5;
      this.checkDefectoscopist.Text = "Дефектоскопист";
      // 
      // checkTuner
      // 
      this.checkTuner.AutoSize = true;
      this.checkTuner.Location = new System.Drawing.Point(12, 182);
      this.checkTuner.Name = "checkTuner";
      this.checkTuner.TabIndex = 6;
      this.checkTuner.Text = "Наладчик";
      // 
      // checkTekhnik
      // 
      this.checkTekhnik.AutoSize = true;
      this.checkTekhnik.Location = new System.Drawing.Point(12, 210);
      this.checkTekhnik.Name = "checkTekhnik";
      this.checkTekhnik.TabIndex = 7;
      this.checkTekhnik.Text = "Механик";
      // 
      // labelTextBoxMayName
      // 
      this.labelTextBoxMayName.AutoSize = true;
      this.labelTextBoxMayName.Location = new System.Drawing.Point(12, 240);
      this.labelTextBoxMayName.Name = "labelTextBoxMayName";
      this.labelTextBoxMayName.Text = "Имя";
      // 
      // textBoxMayName
      // 
      this.textBoxMayName.Location = new System.Drawing.Point(272, 236);
      this.textBoxMayName.Name = "textBoxMayName";
      this.textBoxMayName.Size = new System.Drawing.Size(150, 20);
      this.textBoxMayName.TabIndex = 8;
      // 
      // labelNumDorRab
      // 
      this.labelNumDorRab.AutoSize = true;
      this.labelNumDorRab.Location = new System.Drawing.Point(12, 268);
      this.labelNumDorRab.Name = "labelNumDorRab";
      this.labelNumDorRab.Text = "Дорожные работы";
      // 
      // numDorRab
      // 
      this.numDorRab.Location = new System.Drawing.Point(272, 264);
      this.numDorRab.Name = "numDorRab";
      this.numDorRab.Size = new System.Drawing.Size(150, 20);
      this.numDorRab.TabIndex = 9;
      this.numDorRab.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
      this.numDorRab.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(266, 302);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 10;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(347, 302);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 11;
      this.buttonCancel.Text = "Отмена";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // LetterForm
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(434, 337);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.numDorRab);
      this.Controls.Add(this.labelNumDorRab);
      this.Controls.Add(this.textBoxMayName);
      this.Controls.Add(this.labelTextBoxMayName);
      this.Controls.Add(this.checkTekhnik);
      this.Controls.Add(this.checkTuner);
      this.Controls.Add(this.checkDefectoscopist);
      this.Controls.Add(this.checkBrigadier);
      this.Controls.Add(this.checkEquip);
      this.Controls.Add(this.checkHolder);
      this.Controls.Add(this.checkEtalon);
      this.Controls.Add(this.checkForeman);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LetterForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Письмо";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.CheckBox checkForeman;
    private System.Windows.Forms.CheckBox checkEtalon;
    private System.Windows.Forms.CheckBox checkHolder;
    private System.Windows.Forms.CheckBox checkEquip;
    private System.Windows.Forms.CheckBox checkBrigadier;
    private System.Windows.Forms.CheckBox checkDefectoscopist;
    private System.Windows.Forms.CheckBox checkTuner;
    private System.Windows.Forms.CheckBox checkTekhnik;
    private System.Windows.Forms.Label labelTextBoxMayName;
    private System.Windows.Forms.TextBox textBoxMayName;
    private System.Windows.Forms.Label labelNumDorRab;
    private System.Windows.Forms.NumericUpDown numDorRab;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
  }
}
