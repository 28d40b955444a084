namespace CaseForm
{
  partial class CaseParamForm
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
      this.labelTextBoxDiam = new System.Windows.Forms.Label();
      this.textBoxDiam = new System.Windows.Forms.TextBox();
      this.labelTextBoxWallThick = new System.Windows.Forms.Label();
      this.textBoxWallThick = new System.Windows.Forms.TextBox();
      this.labelTextBoxIsolateWidth = new System.Windows.Forms.Label();
      this.textBoxIsolateWidth = new System.Windows.Forms.TextBox();
      this.labelTextBoxInwallStep = new System.Windows.Forms.Label();
      this.textBoxInwallStep = new System.Windows.Forms.TextBox();
      this.checkBoxBySnip = new System.Windows.Forms.CheckBox();
      this.labelTextBoxPiketStart = new System.Windows.Forms.Label();
      this.textBoxPiketStart = new System.Windows.Forms.TextBox();
      this.labelTextBoxPiketEnd = new System.Windows.Forms.Label();
      this.textBoxPiketEnd = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelTextBoxDiam
      // 
      this.labelTextBoxDiam.AutoSize = true;
      this.labelTextBoxDiam.Location = new System.Drawing.Point(12, 16);
      this.labelTextBoxDiam.Name = "labelTextBoxDiam";
      this.labelTextBoxDiam.Text = "Диаметр футляра";
      // 
      // textBoxDiam
      // 
      this.textBoxDiam.Location = new System.Drawing.Point(272, 12);
      this.textBoxDiam.Name = "textBoxDiam";
      this.textBoxDiam.Size = new System.Drawing.Size(150, 20);
      this.textBoxDiam.TabIndex = 0;
      // 
      // labelTextBoxWallThick
      // 
      this.labelTextBoxWallThick.AutoSize = true;
      this.labelTextBoxWallThick.Location = new System.Drawing.Point(12, 44);
      this.labelTextBoxWallThick.Name = "labelTextBoxWallThick";
      this.labelTextBoxWallThick.Text = "Толщина стенки футляра";
      // 
      // textBoxWallThick
      // 
      this.textBoxWallThick.Location = new System.Drawing.Point(272, 40);
      this.textBoxWallThick.Name = "textBoxWallThick";
      this.textBoxWallThick.Size = new System.Drawing.Size(150, 20);
      this.textBoxWallThick.TabIndex = 1;
      // 
      // labelTextBoxIsolateWidth
      // 
      this.labelTextBoxIsolateWidth.AutoSize = true;
      this.labelTextBoxIsolateWidth.Location = new System.Drawing.Point(12, 72);
      this.labelTextBoxIsolateWidth.Name = "labelTextBoxIsolateWidth";
      this.labelTextBoxIsolateWidth.Text = "Ширина изоляции";
      // 
      // textBoxIsolateWidth
      // 
      this.textBoxIsolateWidth.Location = new System.Drawing.Point(272, 68);
      this.textBoxIsolateWidth.Name = "textBoxIsolateWidth";
      this.textBoxIsolateWidth.Size = new System.Drawing.Size(150, 20);
      this.textBoxIsolateWidth.TabIndex = 2;
      // 
      // labelTextBoxInwallStep
      // 
      this.labelTextBoxInwallStep.AutoSize = true;
      this.labelTextBoxInwallStep.Location = new System.Drawing.Point(12, 100);
      this.labelTextBoxInwallStep.Name = "labelTextBoxInwallStep";
      this.labelTextBoxInwallStep.Text = "Шаг опорно-направляющих колец";
      // 
      // textBoxInwallStep
      // 
      this.textBoxInwallStep.Location = new System.Drawing.Point(272, 96);
      this.textBoxInwallStep.Name = "textBoxInwallStep";
      this.textBoxInwallStep.Size = new System.Drawing.Size(150, 20);
      this.textBoxInwallStep.TabIndex = 3;
      // 
      // checkBoxBySnip
      // 
      this.checkBoxBySnip.AutoSize = true;
      this.checkBoxBySnip.Location = new System.Drawing.Point(12, 126);
      this.checkBoxBySnip.Name = "checkBoxBySnip";
      this.checkBoxBySnip.TabIndex = 4;
      this.checkBoxBySnip.Text = "Параметры по СНиП";
      // 
      // labelTextBoxPiketStart
      // 
      this.labelTextBoxPiketStart.AutoSize = true;
      this.labelTextBoxPiketStart.Location = new System.Drawing.Point(12, 156);
      this.labelTextBoxPiketStart.Name = "labelTextBoxPiketStart";
      this.labelTextBoxPiketStart.Text = "Начало футляра";
      // 
      // textBoxPiketStart
      // 
      this.textBoxPiketStart.Location = new System.Drawing.Point(272, 152);
      this.textBoxPiketStart.Name = "textBoxPiketStart";
      this.textBoxPiketStart.Size = new System.Drawing.Size(150, 20);
      this.textBoxPiketStart.TabIndex = 5;
      // 
      // labelTextBoxPiketEnd
      // 
      this.labelTextBoxPiketEnd.AutoSize = true;
      this.labelTextBoxPiketEnd.Location = new System.Drawing.Point(12, 184);
      this.labelTextBoxPiketEnd.Name = "labelTextBoxPiketEnd";
      this.labelTextBoxPiketEnd.Text = "Конец футляра";
      // 
      // textBoxPiketEnd
      // 
      this.textBoxPiketEnd.Location = new System.Drawing.Point(272, 180);
      this.textBoxPiketEnd.Name = "textBoxPiketEnd";
      this.textBoxPiketEnd.Size = new System.Drawing.Size(150, 20);
      this.textBoxPiketEnd.TabIndex = 6;
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(266, 218);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 7;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(347, 218);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 8;
      this.buttonCancel.Text = "Отмена";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // CaseParamForm
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(434, 253);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.textBoxPiketEnd);
      this.Controls.Add(this.labelTextBoxPiketEnd);
      this.Controls.Add(this.textBoxPiketStart);
      this.Controls.Add(this.labelTextBoxPiketStart);
      this.Controls.Add(this.checkBoxBySnip);
      this.Controls.Add(this.textBoxInwallStep);
      this.Controls.Add(this.labelTextBoxInwallStep);
      this.Controls.Add(this.textBoxIsolateWidth);
      this.Controls.Add(this.labelTextBoxIsolateWidth);
      this.Controls.Add(this.textBoxWallThick);
      this.Controls.Add(this.labelTextBoxWallThick);
      this.Controls.Add(this.textBoxDiam);
      this.Controls.Add(this.labelTextBoxDiam);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CaseParamForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Параметры футляра";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label labelTextBoxDiam;
    private System.Windows.Forms.TextBox textBoxDiam;
    private System.Windows.Forms.Label labelTextBoxWallThick;
    private System.Windows.Forms.TextBox textBoxWallThick;
    private System.Windows.Forms.Label labelTextBoxIsolateWidth;
    private System.Windows.Forms.TextBox textBoxIsolateWidth;
    private System.Windows.Forms.Label labelTextBoxInwallStep;
    private System.Windows.Forms.TextBox textBoxInwallStep;
    private System.Windows.Forms.CheckBox checkBoxBySnip;
    private System.Windows.Forms.Label labelTextBoxPiketStart;
    private System.Windows.Forms.TextBox textBoxPiketStart;
    private System.Windows.Forms.Label labelTextBoxPiketEnd;
    private System.Windows.Forms.TextBox textBoxPiketEnd;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
  }
}
