namespace PeltaRo.UserControls
{
    partial class UExcel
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
            this.flpUst = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDosya = new System.Windows.Forms.Button();
            this.lblSayfa = new System.Windows.Forms.Label();
            this.cmbSayfa = new System.Windows.Forms.ComboBox();
            this.lblTur = new System.Windows.Forms.Label();
            this.cmbTur = new System.Windows.Forms.ComboBox();
            this.lblDosya = new System.Windows.Forms.Label();
            this.dgvExcel = new System.Windows.Forms.DataGridView();
            this.flpUst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // flpUst
            // 
            this.flpUst.Controls.Add(this.btnDosya);
            this.flpUst.Controls.Add(this.lblSayfa);
            this.flpUst.Controls.Add(this.cmbSayfa);
            this.flpUst.Controls.Add(this.lblTur);
            this.flpUst.Controls.Add(this.cmbTur);
            this.flpUst.Controls.Add(this.lblDosya);
            this.flpUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpUst.Name = "flpUst";
            this.flpUst.Size = new System.Drawing.Size(1027, 40);
            this.flpUst.TabIndex = 0;
            // 
            // btnDosya
            // 
            this.btnDosya.Image = global::PeltaRo.Properties.Resources.interdosyaal;
            this.btnDosya.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDosya.Name = "btnDosya";
            this.btnDosya.Size = new System.Drawing.Size(160, 34);
            this.btnDosya.TabIndex = 0;
            this.btnDosya.Text = "Excel Dosyası Seç";
            this.btnDosya.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDosya.Click += new System.EventHandler(this.btnDosya_Click);
            // 
            // lblSayfa
            // 
            this.lblSayfa.Margin = new System.Windows.Forms.Padding(12, 10, 3, 0);
            this.lblSayfa.Name = "lblSayfa";
            this.lblSayfa.Size = new System.Drawing.Size(45, 20);
            this.lblSayfa.Text = "Sayfa";
            // 
            // cmbSayfa
            // 
            this.cmbSayfa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSayfa.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.cmbSayfa.Name = "cmbSayfa";
            this.cmbSayfa.Size = new System.Drawing.Size(200, 21);
            this.cmbSayfa.TabIndex = 1;
            this.cmbSayfa.SelectedIndexChanged += new System.EventHandler(this.cmbSayfa_SelectedIndexChanged);
            // 
            // lblTur
            // 
            this.lblTur.Margin = new System.Windows.Forms.Padding(12, 10, 3, 0);
            this.lblTur.Name = "lblTur";
            this.lblTur.Size = new System.Drawing.Size(30, 20);
            this.lblTur.Text = "Tür";
            // 
            // cmbTur
            // 
            this.cmbTur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTur.Items.AddRange(new object[] {
            "Stok",
            "Cari"});
            this.cmbTur.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.cmbTur.Name = "cmbTur";
            this.cmbTur.Size = new System.Drawing.Size(120, 21);
            this.cmbTur.TabIndex = 2;
            // 
            // lblDosya
            // 
            this.lblDosya.AutoSize = true;
            this.lblDosya.Margin = new System.Windows.Forms.Padding(12, 10, 3, 0);
            this.lblDosya.Name = "lblDosya";
            // 
            // dgvExcel
            // 
            this.dgvExcel.AllowUserToAddRows = false;
            this.dgvExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExcel.Name = "dgvExcel";
            this.dgvExcel.ReadOnly = true;
            this.dgvExcel.TabIndex = 3;
            // 
            // UExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvExcel);
            this.Controls.Add(this.flpUst);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UExcel";
            this.Size = new System.Drawing.Size(1027, 573);
            this.flpUst.ResumeLayout(false);
            this.flpUst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpUst;
        private System.Windows.Forms.Button btnDosya;
        private System.Windows.Forms.Label lblSayfa;
        public System.Windows.Forms.ComboBox cmbSayfa;
        private System.Windows.Forms.Label lblTur;
        public System.Windows.Forms.ComboBox cmbTur;
        private System.Windows.Forms.Label lblDosya;
        public System.Windows.Forms.DataGridView dgvExcel;
    }
}
