namespace DalbeDex
{
  partial class CompExParameters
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
      this.radioStep = new System.Windows.Forms.RadioButton();
      this.radioAuto = new System.Windows.Forms.RadioButton();
      this.labelTextBoxStep = new System.Windows.Forms.Label();
      this.textBoxStep = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // radioStep
      // 
      this.radioStep.AutoSize = true;
      this.radioStep.Location = new System.Drawing.Point(12, 14);
      this.radioStep.Name = "radioStep";
      this.radioStep.TabIndex = 0;
      this.radioStep.Text = "Расставить опоры с заданным шагом";
      // 
      // radioAuto
      // 
      this.radioAuto.AutoSize = true;
      this.radioAuto.Location = new System.Drawing.Point(12, 42);
      this.radioAuto.Name = "radioAuto";
      this.radioAuto.TabIndex = 1;
      this.radioAuto.Text = "Расставить опоры по расчету";
      // 
      // labelTextBoxStep
      // 
      this.labelTextBoxStep.AutoSize = true;
      this.labelTextBoxStep.Location = new System.Drawing.Point(12, 72);
      this.labelTextBoxStep.Name = "labelTextBoxStep";
      this.labelTextBoxStep.Text = "Шаг опор, м";
      // 
      // textBoxStep
      // 
      this.textBoxStep.Location = new System.Drawing.Point(272, 68);
      this.textBoxStep.Name = "textBoxStep";
      this.textBoxStep.Size = new System.Drawing.Size(150, 20);
      this.textBoxStep.TabIndex = 2;
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(266, 106);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 3;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(347, 106);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 4;
      this.buttonCancel.Text = "Отмена";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // CompExParameters
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(434, 141);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.textBoxStep);
      this.Controls.Add(this.labelTextBoxStep);
      this.Controls.Add(this.radioAuto);
      this.Controls.Add(this.radioStep);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CompExParameters";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Расстановка опор на КБ";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.RadioButton radioStep;
    private System.Windows.Forms.RadioButton radioAuto;
    private System.Windows.Forms.Label labelTextBoxStep;
    private System.Windows.Forms.TextBox textBoxStep;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
  }
}
