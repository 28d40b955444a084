namespace KbstructRec
{
  partial class SelectKBVars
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
      this.radioTrap = new System.Windows.Forms.RadioButton();
      this.radioPryam = new System.Windows.Forms.RadioButton();
      this.labelTextBoxProletLen = new System.Windows.Forms.Label();
      this.textBoxProletLen = new System.Windows.Forms.TextBox();
      this.labelTextBoxCanMinus = new System.Windows.Forms.Label();
      this.textBoxCanMinus = new System.Windows.Forms.TextBox();
      this.labelNumCountModProlet = new System.Windows.Forms.Label();
      this.numCountModProlet = new System.Windows.Forms.NumericUpDown();
      this.labelNumMinProletov = new System.Windows.Forms.Label();
      this.numMinProletov = new System.Windows.Forms.NumericUpDown();
      this.labelNumMaxProletov = new System.Windows.Forms.Label();
      this.numMaxProletov = new System.Windows.Forms.NumericUpDown();
      this.labelTextBoxVilet = new System.Windows.Forms.Label();
      this.textBoxVilet = new System.Windows.Forms.TextBox();
      this.labelTextBoxAngVilet = new System.Windows.Forms.Label();
      this.textBoxAngVilet = new System.Windows.Forms.TextBox();
      this.labelNumStartNumber = new System.Windows.Forms.Label();
      this.numStartNumber = new System.Windows.Forms.NumericUpDown();
      this.labelComboSide = new System.Windows.Forms.Label();
      this.comboSide = new System.Windows.Forms.ComboBox();
      this.labelComboNumberingDir = new System.Windows.Forms.Label();
      this.comboNumberingDir = new System.Windows.Forms.ComboBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // radioTrap
      // 
      this.radioTrap.AutoSize = true;
      this.radioTrap.Location = new System.Drawing.Point(12, 14);
      this.radioTrap.Name = "radioTrap";
      this.radioTrap.TabIndex = 0;
      this.radioTrap.Text = "Трапецеидальный КБ";
      // 
      // radioPryam
      // 
      this.radioPryam.AutoSize = true;
      this.radioPryam.Location = new System.Drawing.Point(12, 42);
      this.radioPryam.Name = "radioPryam";
      this.radioPryam.TabIndex = 1;
      this.radioPryam.Text = "П-образный КБ";
      // 
      // labelTextBoxProletLen
      // 
      this.labelTextBoxProletLen.AutoSize = true;
      this.labelTextBoxProletLen.Location = new System.Drawing.Point(12, 72);
      this.labelTextBoxProletLen.Name = "labelTextBoxProletLen";
      this.labelTextBoxProletLen.Text = "Длина пролета, м";
      // 
      // textBoxProletLen
      // 
      this.textBoxProletLen.Location = new System.Drawing.Point(272, 68);
      this.textBoxProletLen.Name = "textBoxProletLen";
      this.textBoxProletLen.Size = new System.Drawing.Size(150, 20);
      this.textBoxProletLen.TabIndex = 2;
      // 
      // labelTextBoxCanMinus
      // 
      this.labelTextBoxCanMinus.AutoSize = true;
      this.labelTextBoxCanMinus.Location = new System.Drawing.Point(12, 100);
      this.labelTextBoxCanMinus.Name = "labelTextBoxCanMinus";
      this.labelTextBoxCanMinus.Text = "Допустимое уменьшение пролета, м";
      // 
      // textBoxCanMinus
      // 
      this.textBoxCanMinus.Location = new System.Drawing.Point(272, 96);
      this.textBoxCanMinus.Name = "textBoxCanMinus";
      this.textBoxCanMinus.Size = new System.Drawing.Size(150, 20);
      this.textBoxCanMinus.TabIndex = 3;
      // 
      // labelNumCountModProlet
      // 
      this.labelNumCountModProlet.AutoSize = true;
      this.labelNumCountModProlet.Location = new System.Drawing.Point(12, 128);
      this.labelNumCountModProlet.Name = "labelNumCountModProlet";
      this.labelNumCountModProlet.Text = "Количество изменяемых пролетов";
      // 
      // numCountModProlet
      // 
      this.numCountModProlet.Location = new System.Drawing.Point(272, 124);
      this.numCountModProlet.Name = "numCountModProlet";
      this.numCountModProlet.Size = new System.Drawing.Size(150, 20);
      this.numCountModProlet.TabIndex = 4;
      this.numCountModProlet.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
      this.numCountModProlet.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
      // 
      // labelNumMinProletov
      // 
      this.labelNumMinProletov.AutoSize = true;
      this.labelNumMinProletov.Location = new System.Drawing.Point(12, 156);
      this.labelNumMinProletov.Name = "labelNumMinProletov";
      this.labelNumMinProletov.Text = "Минимальное количество пролетов";
      // 
      // numMinProletov
      // 
      this.numMinProletov.Location = new System.Drawing.Point(272, 152);
      this.numMinProletov.Name = "numMinProletov";
      this.numMinProletov.Size = new System.Drawing.Size(150, 20);
      this.numMinProletov.TabIndex = 5;
      this.numMinProletov.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
      this.numMinProletov.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
      // 
      // labelNumMaxProletov
      // 
      this.labelNumMaxProletov.AutoSize = true;
      this.labelNumMaxProletov.Location = new System.Drawing.Point(12, 184);
      this.labelNumMaxProletov.Name = "labelNumMaxProletov";
      this.labelNumMaxProletov.Text = "Максимальное количество пролетов";
      // 
      // numMaxProletov
      // 
      this.numMaxProletov.Location = new System.Drawing.Point(272, 180);
      this.numMaxProletov.Name = "numMaxProletov";
      this.numMaxProletov.Size = new System.Drawing.Size(150, 20);
      this.numMaxProletov.TabIndex = 6;
      this.numMaxProletov.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
      this.numMaxProletov.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
      // 
      // labelTextBoxVilet
      // 
      this.labelTextBoxVilet.AutoSize = true;
      this.labelTextBoxVilet.Location = new System.Drawing.Point(12, 212);
      this.labelTextBoxVilet.Name = "labelTextBoxVilet";
      this.labelTextBoxVilet.Text = "Вылет КБ, м";
      // 
      // textBoxVilet
      // 
      this.textBoxVilet.Location = new System.Drawing.Point(272, 208);
      this.textBoxVilet.Name = "textBoxVilet";
      this.textBoxVilet.Size = new System.Drawing.Size(150, 20);
      this.textBoxVilet.TabIndex = 7;
      // 
      // labelTextBoxAngVilet
      // 
      this.labelTextBoxAngVilet.AutoSize = true;
      this.labelTextBoxAngVilet.Location = new System.Drawing.Point(12, 240);
      this.labelTextBoxAngVilet.Name = "labelTextBoxAngVilet";
      this.labelTextBoxAngVilet.Text = "Угол вылета";
      // 
      // textBoxAngVilet
      // 
      this.textBoxAngVilet.Location = new System.Drawing.Point(272, 236);
      this.textBoxAngVilet.Name = "textBoxAngVilet";
      this.textBoxAngVilet.Size = new System.Drawing.Size(150, 20);
      this.textBoxAngVilet.TabIndex = 8;
      // 
      // labelNumStartNumber
      // 
      this.labelNumStartNumber.AutoSize = true;
      this.labelNumStartNumber.Location = new System.Drawing.Point(12, 268);
      this.labelNumStartNumber.Name = "labelNumStartNumber";
      this.labelNumStartNumber.Text = "Начальный номер опоры";
      // 
      // numStartNumber
      // 
      this.numStartNumber.Location = new System.Drawing.Point(272, 264);
      this.numStartNumber.Name = "numStartNumber";
      this.numStartNumber.Size = new System.Drawing.Size(150, 20);
      this.numStartNumber.TabIndex = 9;
      this.numStartNumber.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
      this.numStartNumber.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
      // 
      // labelComboSide
      // 
      this.labelComboSide.AutoSize = true;
      this.labelComboSide.Location = new System.Drawing.Point(12, 296);
      this.labelComboSide.Name = "labelComboSide";
      this.labelComboSide.Text = "Сторона";
      // 
      // comboSide
      // 
      this.comboSide.Location = new System.Drawing.Point(272, 292);
      this.comboSide.Name = "comboSide";
      this.comboSide.Size = new System.Drawing.Size(150, 20);
      this.comboSide.TabIndex = 10;
      this.comboSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      // 
      // labelComboNumberingDir
      // 
      this.labelComboNumberingDir.AutoSize = true;
      this.labelComboNumberingDir.Location = new System.Drawing.Point(12, 324);
      this.labelComboNumberingDir.Name = "labelComboNumberingDir";
      this.labelComboNumberingDir.Text = "Направление нумерации";
      // 
      // comboNumberingDir
      // 
      this.comboNumberingDir.Location = new System.Drawing.Point(272, 320);
      this.comboNumberingDir.Name = "comboNumberingDir";
      this.comboNumberingDir.Size = new System.Drawing.Size(150, 20);
      this.comboNumberingDir.TabIndex = 11;
      this.comboNumberingDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(266, 358);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 12;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(347, 358);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 13;
      this.buttonCancel.Text = "Отмена";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // SelectKBVars
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(434, 393);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.comboNumberingDir);
      this.Controls.Add(this.labelComboNumberingDir);
      this.Controls.Add(this.comboSide);
      this.Controls.Add(this.labelComboSide);
      this.Controls.Add(this.numStartNumber);
      this.Controls.Add(this.labelNumStartNumber);
      this.Controls.Add(this.textBoxAngVilet);
      this.Controls.Add(this.labelTextBoxAngVilet);
      this.Controls.Add(this.textBoxVilet);
      this.Controls.Add(this.labelTextBoxVilet);
      this.Controls.Add(this.numMaxProletov);
      this.Controls.Add(this.labelNumMaxProletov);
      this.Controls.Add(this.numMinProletov);
      this.Controls.Add(this.labelNumMinProletov);
      this.Controls.Add(this.numCountModProlet);
      this.Controls.Add(this.labelNumCountModProlet);
      this.Controls.Add(this.textBoxCanMinus);
      this.Controls.Add(this.labelTextBoxCanMinus);
      this.Controls.Add(this.textBoxProletLen);
      this.Controls.Add(this.labelTextBoxProletLen);
      this.Controls.Add(this.radioPryam);
      this.Controls.Add(this.radioTrap);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SelectKBVars";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Установки КБ";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.RadioButton radioTrap;
    private System.Windows.Forms.RadioButton radioPryam;
    private System.Windows.Forms.Label labelTextBoxProletLen;
    private System.Windows.Forms.TextBox textBoxProletLen;
    private System.Windows.Forms.Label labelTextBoxCanMinus;
    private System.Windows.Forms.TextBox textBoxCanMinus;
    private System.Windows.Forms.Label labelNumCountModProlet;
    private System.Windows.Forms.NumericUpDown numCountModProlet;
    private System.Windows.Forms.Label labelNumMinProletov;
    private System.Windows.Forms.NumericUpDown numMinProletov;
    private System.Windows.Forms.Label labelNumMaxProletov;
    private System.Windows.Forms.NumericUpDown numMaxProletov;
    private System.Windows.Forms.Label labelTextBoxVilet;
    private System.Windows.Forms.TextBox textBoxVilet;
    private System.Windows.Forms.Label labelTextBoxAngVilet;
    private System.Windows.Forms.TextBox textBoxAngVilet;
    private System.Windows.Forms.Label labelNumStartNumber;
    private System.Windows.Forms.NumericUpDown numStartNumber;
    private System.Windows.Forms.Label labelComboSide;
    private System.Windows.Forms.ComboBox comboSide;
    private System.Windows.Forms.Label labelComboNumberingDir;
    private System.Windows.Forms.ComboBox comboNumberingDir;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
  }
}
