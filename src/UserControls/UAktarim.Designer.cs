namespace PeltaRo.UserControls
{
    partial class UAktarim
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
            this.dgvAlanlar = new System.Windows.Forms.DataGridView();
            this.TABLE_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COLUMN_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DATA_TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcelKolon = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Varsayilan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlAlt = new System.Windows.Forms.Panel();
            this.btnAktar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlanlar)).BeginInit();
            this.pnlAlt.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAlanlar
            // 
            this.dgvAlanlar.AllowUserToAddRows = false;
            this.dgvAlanlar.AllowUserToDeleteRows = false;
            this.dgvAlanlar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAlanlar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TABLE_NAME,
            this.COLUMN_NAME,
            this.DATA_TYPE,
            this.ExcelKolon,
            this.Varsayilan});
            this.dgvAlanlar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlanlar.Name = "dgvAlanlar";
            this.dgvAlanlar.TabIndex = 0;
            // 
            // TABLE_NAME
            // 
            this.TABLE_NAME.HeaderText = "Tablo";
            this.TABLE_NAME.Name = "TABLE_NAME";
            this.TABLE_NAME.ReadOnly = true;
            // 
            // COLUMN_NAME
            // 
            this.COLUMN_NAME.HeaderText = "Alan";
            this.COLUMN_NAME.Name = "COLUMN_NAME";
            this.COLUMN_NAME.ReadOnly = true;
            // 
            // DATA_TYPE
            // 
            this.DATA_TYPE.HeaderText = "Tip";
            this.DATA_TYPE.Name = "DATA_TYPE";
            this.DATA_TYPE.ReadOnly = true;
            // 
            // ExcelKolon
            // 
            this.ExcelKolon.HeaderText = "Excel Kolonu";
            this.ExcelKolon.Name = "ExcelKolon";
            // 
            // Varsayilan
            // 
            this.Varsayilan.HeaderText = "Varsayılan Değer";
            this.Varsayilan.Name = "Varsayilan";
            // 
            // pnlAlt
            // 
            this.pnlAlt.Controls.Add(this.btnAktar);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(1027, 44);
            // 
            // btnAktar
            // 
            this.btnAktar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAktar.Name = "btnAktar";
            this.btnAktar.Size = new System.Drawing.Size(160, 44);
            this.btnAktar.TabIndex = 1;
            this.btnAktar.Text = "Aktarımı Başlat";
            this.btnAktar.Click += new System.EventHandler(this.btnAktar_Click);
            // 
            // UAktarim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvAlanlar);
            this.Controls.Add(this.pnlAlt);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UAktarim";
            this.Size = new System.Drawing.Size(1027, 573);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlanlar)).EndInit();
            this.pnlAlt.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.DataGridView dgvAlanlar;
        private System.Windows.Forms.DataGridViewTextBoxColumn TABLE_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn COLUMN_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DATA_TYPE;
        private System.Windows.Forms.DataGridViewComboBoxColumn ExcelKolon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Varsayilan;
        private System.Windows.Forms.Panel pnlAlt;
        public System.Windows.Forms.Button btnAktar;
    }
}
