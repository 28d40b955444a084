using System;
using System.Windows.Forms;

namespace AngleEditor
{
    partial class SettingsForm
    {
        #region Windows Form Designer generated code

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
            this.label1 = new System.Windows.Forms.Label();
            this.plusPrec_num = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.radiusPrec_num = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.anglePrec_num = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.depthPrec_num = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tangPrec_num = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.lengthPrec_num = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.avarColor_btn = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.lmzColor_btn = new System.Windows.Forms.Button();
            this.OK_btn = new System.Windows.Forms.Button();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Пикетаж (знаков после запятой):";
            // 
            // plusPrec_num
            // 
            this.plusPrec_num.Location = new System.Drawing.Point(290, 12);
            this.plusPrec_num.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.plusPrec_num.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.plusPrec_num.Name = "plusPrec_num";
            this.plusPrec_num.Size = new System.Drawing.Size(60, 20);
            this.plusPrec_num.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Радиус:";
            // 
            // radiusPrec_num
            // 
            this.radiusPrec_num.Location = new System.Drawing.Point(290, 40);
            this.radiusPrec_num.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.radiusPrec_num.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.radiusPrec_num.Name = "radiusPrec_num";
            this.radiusPrec_num.Size = new System.Drawing.Size(60, 20);
            this.radiusPrec_num.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Углы (0 - градусы, 1 - минуты, 2 - секунды):";
            // 
            // anglePrec_num
            // 
            this.anglePrec_num.Location = new System.Drawing.Point(290, 68);
            this.anglePrec_num.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.anglePrec_num.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.anglePrec_num.Name = "anglePrec_num";
            this.anglePrec_num.Size = new System.Drawing.Size(60, 20);
            this.anglePrec_num.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 100);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Отметки и глубины:";
            // 
            // depthPrec_num
            // 
            this.depthPrec_num.Location = new System.Drawing.Point(290, 96);
            this.depthPrec_num.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.depthPrec_num.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.depthPrec_num.Name = "depthPrec_num";
            this.depthPrec_num.Size = new System.Drawing.Size(60, 20);
            this.depthPrec_num.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 128);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Тангенсы:";
            // 
            // tangPrec_num
            // 
            this.tangPrec_num.Location = new System.Drawing.Point(290, 124);
            this.tangPrec_num.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.tangPrec_num.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.tangPrec_num.Name = "tangPrec_num";
            this.tangPrec_num.Size = new System.Drawing.Size(60, 20);
            this.tangPrec_num.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 156);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Длины:";
            // 
            // lengthPrec_num
            // 
            this.lengthPrec_num.Location = new System.Drawing.Point(290, 152);
            this.lengthPrec_num.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.lengthPrec_num.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lengthPrec_num.Name = "lengthPrec_num";
            this.lengthPrec_num.Size = new System.Drawing.Size(60, 20);
            this.lengthPrec_num.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 184);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Цвет аварийных углов:";
            // 
            // avarColor_btn
            // 
            this.avarColor_btn.Location = new System.Drawing.Point(290, 180);
            this.avarColor_btn.Name = "avarColor_btn";
            this.avarColor_btn.Size = new System.Drawing.Size(60, 23);
            this.avarColor_btn.TabIndex = 13;
            this.avarColor_btn.Click += new System.EventHandler(this.color_btn_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 212);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "Цвет углов за ЛМЗ:";
            // 
            // lmzColor_btn
            // 
            this.lmzColor_btn.Location = new System.Drawing.Point(290, 208);
            this.lmzColor_btn.Name = "lmzColor_btn";
            this.lmzColor_btn.Size = new System.Drawing.Size(60, 23);
            this.lmzColor_btn.TabIndex = 15;
            this.lmzColor_btn.Click += new System.EventHandler(this.color_btn_Click);
            // 
            // OK_btn
            // 
            this.OK_btn.Location = new System.Drawing.Point(194, 244);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(75, 23);
            this.OK_btn.TabIndex = 16;
            this.OK_btn.Text = "OK";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_btn.Location = new System.Drawing.Point(275, 244);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(75, 23);
            this.Cancel_btn.TabIndex = 17;
            this.Cancel_btn.Text = "Отмена";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.OK_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_btn;
            this.ClientSize = new System.Drawing.Size(362, 278);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.plusPrec_num);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radiusPrec_num);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.anglePrec_num);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.depthPrec_num);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tangPrec_num);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lengthPrec_num);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.avarColor_btn);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lmzColor_btn);
            this.Controls.Add(this.OK_btn);
            this.Controls.Add(this.Cancel_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private NumericUpDown plusPrec_num;
        private Label label2;
        private NumericUpDown radiusPrec_num;
        private Label label3;
        private NumericUpDown anglePrec_num;
        private Label label4;
        private NumericUpDown depthPrec_num;
        private Label label5;
        private NumericUpDown tangPrec_num;
        private Label label6;
        private NumericUpDown lengthPrec_num;
        private Label label7;
        private Button avarColor_btn;
        private Label label8;
        private Button lmzColor_btn;
        private Button OK_btn;
        private Button Cancel_btn;
        private ColorDialog colorDialog;
    }
}
