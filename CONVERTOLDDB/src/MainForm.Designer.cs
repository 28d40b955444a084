namespace CONVERTOLDDB
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.FileBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MDBbox1 = new System.Windows.Forms.TextBox();
            this.MDBbox2 = new System.Windows.Forms.TextBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.CANCELbutton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DelMDBcheck = new System.Windows.Forms.CheckBox();
            this.GrCodeBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FileBox
            // 
            this.FileBox.BackColor = System.Drawing.SystemColors.Window;
            this.FileBox.Location = new System.Drawing.Point(15, 26);
            this.FileBox.Name = "FileBox";
            this.FileBox.ReadOnly = true;
            this.FileBox.Size = new System.Drawing.Size(489, 20);
            this.FileBox.TabIndex = 4;
            this.FileBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Текущий файл DWG проекта:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Сопутствующие файлы MDB:";
            // 
            // MDBbox1
            // 
            this.MDBbox1.BackColor = System.Drawing.SystemColors.Window;
            this.MDBbox1.Location = new System.Drawing.Point(15, 76);
            this.MDBbox1.Name = "MDBbox1";
            this.MDBbox1.ReadOnly = true;
            this.MDBbox1.Size = new System.Drawing.Size(489, 20);
            this.MDBbox1.TabIndex = 6;
            this.MDBbox1.TabStop = false;
            // 
            // MDBbox2
            // 
            this.MDBbox2.BackColor = System.Drawing.SystemColors.Window;
            this.MDBbox2.Location = new System.Drawing.Point(15, 97);
            this.MDBbox2.Name = "MDBbox2";
            this.MDBbox2.ReadOnly = true;
            this.MDBbox2.Size = new System.Drawing.Size(489, 20);
            this.MDBbox2.TabIndex = 7;
            this.MDBbox2.TabStop = false;
            // 
            // OKbutton
            // 
            this.OKbutton.Location = new System.Drawing.Point(182, 241);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 0;
            this.OKbutton.Text = "ОК";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // CANCELbutton
            // 
            this.CANCELbutton.Location = new System.Drawing.Point(263, 241);
            this.CANCELbutton.Name = "CANCELbutton";
            this.CANCELbutton.Size = new System.Drawing.Size(75, 23);
            this.CANCELbutton.TabIndex = 1;
            this.CANCELbutton.Text = "Отмена";
            this.CANCELbutton.UseVisualStyleBackColor = true;
            this.CANCELbutton.Click += new System.EventHandler(this.CANCELbutton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Location = new System.Drawing.Point(3, 223);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(513, 2);
            this.panel1.TabIndex = 8;
            // 
            // DelMDBcheck
            // 
            this.DelMDBcheck.AutoSize = true;
            this.DelMDBcheck.Location = new System.Drawing.Point(15, 184);
            this.DelMDBcheck.Name = "DelMDBcheck";
            this.DelMDBcheck.Size = new System.Drawing.Size(337, 17);
            this.DelMDBcheck.TabIndex = 2;
            this.DelMDBcheck.Text = "удалить сопутствующие файлы MDB после конвертирования";
            this.DelMDBcheck.UseVisualStyleBackColor = true;
            // 
            // GrCodeBox
            // 
            this.GrCodeBox.BackColor = System.Drawing.SystemColors.Window;
            this.GrCodeBox.Location = new System.Drawing.Point(15, 147);
            this.GrCodeBox.Name = "GrCodeBox";
            this.GrCodeBox.ReadOnly = true;
            this.GrCodeBox.Size = new System.Drawing.Size(489, 20);
            this.GrCodeBox.TabIndex = 10;
            this.GrCodeBox.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Файл кодов грунтов MDB:";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 281);
            this.Controls.Add(this.GrCodeBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DelMDBcheck);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CANCELbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.MDBbox2);
            this.Controls.Add(this.MDBbox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FileBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Конвертирование БД геологии в РС";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox FileBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox MDBbox1;
        private System.Windows.Forms.TextBox MDBbox2;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button CANCELbutton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox DelMDBcheck;
        private System.Windows.Forms.TextBox GrCodeBox;
        private System.Windows.Forms.Label label3;
    }
}
