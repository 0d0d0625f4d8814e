namespace PeltaRo.UserControls
{
    partial class UAktarimAyarlari
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.tbSecim = new System.Windows.Forms.TableLayoutPanel();
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.rbData = new System.Windows.Forms.RadioButton();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbHareket = new System.Windows.Forms.RadioButton();
            this.tbSecim.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSecim
            // 
            this.tbSecim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.tbSecim.ColumnCount = 2;
            this.tbSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tbSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 632F));
            this.tbSecim.Controls.Add(this.rbExcel, 1, 1);
            this.tbSecim.Controls.Add(this.rbData, 1, 2);
            this.tbSecim.Controls.Add(this.rbText, 1, 3);
            this.tbSecim.Controls.Add(this.rbHareket, 1, 4);
            this.tbSecim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSecim.Location = new System.Drawing.Point(0, 0);
            this.tbSecim.Margin = new System.Windows.Forms.Padding(0);
            this.tbSecim.Name = "tbSecim";
            this.tbSecim.RowCount = 6;
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbSecim.Size = new System.Drawing.Size(1027, 573);
            this.tbSecim.TabIndex = 3;
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.BackColor = System.Drawing.Color.Transparent;
            this.rbExcel.Checked = true;
            this.rbExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbExcel.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbExcel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbExcel.Location = new System.Drawing.Point(15, 222);
            this.rbExcel.Margin = new System.Windows.Forms.Padding(0);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Size = new System.Drawing.Size(1012, 32);
            this.rbExcel.TabIndex = 7;
            this.rbExcel.TabStop = true;
            this.rbExcel.Text = "Excel Dosyasından Aktarma ";
            this.rbExcel.UseVisualStyleBackColor = false;
            this.rbExcel.CheckedChanged += new System.EventHandler(this.rbExcel_CheckedChanged);
            // 
            // rbData
            // 
            this.rbData.AutoSize = true;
            this.rbData.BackColor = System.Drawing.Color.Transparent;
            this.rbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbData.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbData.Location = new System.Drawing.Point(15, 254);
            this.rbData.Margin = new System.Windows.Forms.Padding(0);
            this.rbData.Name = "rbData";
            this.rbData.Size = new System.Drawing.Size(1012, 32);
            this.rbData.TabIndex = 8;
            this.rbData.Text = "Veritabanından Aktarma";
            this.rbData.UseVisualStyleBackColor = false;
            this.rbData.CheckedChanged += new System.EventHandler(this.rbData_CheckedChanged);
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.BackColor = System.Drawing.Color.Transparent;
            this.rbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbText.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbText.Location = new System.Drawing.Point(15, 286);
            this.rbText.Margin = new System.Windows.Forms.Padding(0);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(1012, 32);
            this.rbText.TabIndex = 9;
            this.rbText.Text = "Text Dosyasından Aktarma";
            this.rbText.UseVisualStyleBackColor = false;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // rbHareket
            // 
            this.rbHareket.AutoSize = true;
            this.rbHareket.BackColor = System.Drawing.Color.Transparent;
            this.rbHareket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbHareket.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbHareket.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbHareket.Location = new System.Drawing.Point(15, 318);
            this.rbHareket.Margin = new System.Windows.Forms.Padding(0);
            this.rbHareket.Name = "rbHareket";
            this.rbHareket.Size = new System.Drawing.Size(1012, 32);
            this.rbHareket.TabIndex = 10;
            this.rbHareket.Text = "Tüm Datayı Aktarma";
            this.rbHareket.UseVisualStyleBackColor = false;
            // 
            // UAktarimAyarlari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSecim);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UAktarimAyarlari";
            this.Size = new System.Drawing.Size(1027, 573);
            this.tbSecim.ResumeLayout(false);
            this.tbSecim.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
