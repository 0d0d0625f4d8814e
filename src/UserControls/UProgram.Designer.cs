namespace PeltaRo.UserControls
{
    partial class UProgram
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
            this.rbTaltetecPos = new System.Windows.Forms.RadioButton();
            this.rbTaltetecPlus = new System.Windows.Forms.RadioButton();
            this.tbSecim.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSecim
            // 
            this.tbSecim.ColumnCount = 2;
            this.tbSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tbSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 632F));
            this.tbSecim.Controls.Add(this.rbTaltetecPos, 1, 1);
            this.tbSecim.Controls.Add(this.rbTaltetecPlus, 1, 2);
            this.tbSecim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSecim.Location = new System.Drawing.Point(0, 0);
            this.tbSecim.Margin = new System.Windows.Forms.Padding(0);
            this.tbSecim.Name = "tbSecim";
            this.tbSecim.RowCount = 4;
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tbSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbSecim.Size = new System.Drawing.Size(1198, 705);
            this.tbSecim.TabIndex = 0;
            // 
            // rbTaltetecPos
            // 
            this.rbTaltetecPos.AutoSize = true;
            this.rbTaltetecPos.Checked = true;
            this.rbTaltetecPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbTaltetecPos.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbTaltetecPos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbTaltetecPos.Margin = new System.Windows.Forms.Padding(0);
            this.rbTaltetecPos.Name = "rbTaltetecPos";
            this.rbTaltetecPos.TabIndex = 1;
            this.rbTaltetecPos.TabStop = true;
            this.rbTaltetecPos.Text = "TaltetecPos";
            this.rbTaltetecPos.Click += new System.EventHandler(this.rbTaltetecPos_Click);
            // 
            // rbTaltetecPlus
            // 
            this.rbTaltetecPlus.AutoSize = true;
            this.rbTaltetecPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbTaltetecPlus.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbTaltetecPlus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbTaltetecPlus.Margin = new System.Windows.Forms.Padding(0);
            this.rbTaltetecPlus.Name = "rbTaltetecPlus";
            this.rbTaltetecPlus.TabIndex = 2;
            this.rbTaltetecPlus.Text = "TaltetecPlus";
            this.rbTaltetecPlus.Click += new System.EventHandler(this.rbTaltetecPlus_Click);
            // 
            // UProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSecim);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UProgram";
            this.Size = new System.Drawing.Size(1198, 705);
            this.tbSecim.ResumeLayout(false);
            this.tbSecim.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
