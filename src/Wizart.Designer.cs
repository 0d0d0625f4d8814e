namespace PeltaRo
{
    partial class Wizart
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizart));
            this.wSayfa2 = new DevExpress.XtraWizard.WizardPage();
            this.wSayfa1 = new DevExpress.XtraWizard.WizardPage();
            this.wGirisSayfa = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.tbHareketli = new System.Windows.Forms.TableLayoutPanel();
            this.wControl = new DevExpress.XtraWizard.WizardControl();
            this.wSon = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wSayfa3 = new DevExpress.XtraWizard.WizardPage();
            this.wGirisSayfa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wControl)).BeginInit();
            this.wControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // wSayfa2
            // 
            this.wSayfa2.DescriptionText = "Excel Dosyası İşlemleri Başlayacaktır.";
            this.wSayfa2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wSayfa2.Name = "wSayfa2";
            this.wSayfa2.Size = new System.Drawing.Size(1419, 744);
            this.wSayfa2.Text = "Excel Dosyası Aktarma İşlemleri";
            // 
            // wSayfa1
            // 
            this.wSayfa1.DescriptionText = "Aktarım Türünüzü Seçiniz";
            this.wSayfa1.Margin = new System.Windows.Forms.Padding(0);
            this.wSayfa1.Name = "wSayfa1";
            this.wSayfa1.Size = new System.Drawing.Size(1419, 744);
            this.wSayfa1.Text = "Aktarım Bilgileri";
            // 
            // wGirisSayfa
            // 
            this.wGirisSayfa.Controls.Add(this.tbHareketli);
            this.wGirisSayfa.IntroductionText = "Lütfen Verinin Aktarılacağı Programı Seçiniz";
            this.wGirisSayfa.Margin = new System.Windows.Forms.Padding(0);
            this.wGirisSayfa.Name = "wGirisSayfa";
            this.wGirisSayfa.ProceedText = "Devam Etmek İçin İleri Tıklayın";
            this.wGirisSayfa.Size = new System.Drawing.Size(1234, 767);
            this.wGirisSayfa.Text = "Veri Aktarma Programına Hoşgeldiniz";
            // 
            // tbHareketli
            // 
            this.tbHareketli.ColumnCount = 1;
            this.tbHareketli.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbHareketli.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbHareketli.Location = new System.Drawing.Point(0, 26);
            this.tbHareketli.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbHareketli.Name = "tbHareketli";
            this.tbHareketli.RowCount = 1;
            this.tbHareketli.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbHareketli.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 705F));
            this.tbHareketli.Size = new System.Drawing.Size(1198, 705);
            this.tbHareketli.TabIndex = 0;
            // 
            // wControl
            // 
            this.wControl.CancelText = "Çıkış";
            this.wControl.Controls.Add(this.wGirisSayfa);
            this.wControl.Controls.Add(this.wSayfa1);
            this.wControl.Controls.Add(this.wSayfa2);
            this.wControl.Controls.Add(this.wSon);
            this.wControl.Controls.Add(this.wSayfa3);
            this.wControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wControl.FinishText = "&Son";
            this.wControl.Image = global::PeltaRo.Properties.Resources.app_logo1;
            this.wControl.ImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.wControl.Location = new System.Drawing.Point(0, 0);
            this.wControl.Margin = new System.Windows.Forms.Padding(0);
            this.wControl.MinimumSize = new System.Drawing.Size(117, 123);
            this.wControl.Name = "wControl";
            this.wControl.NextText = "&İleri>";
            this.wControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wGirisSayfa,
            this.wSayfa1,
            this.wSayfa2,
            this.wSayfa3,
            this.wSon});
            this.wControl.PreviousText = "< &Geri";
            this.wControl.ShowBackButton = false;
            this.wControl.Size = new System.Drawing.Size(1451, 916);
            this.wControl.Text = "Aktarim Bilgileri";
            this.wControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wControl_CancelClick);
            this.wControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wControl_FinishClick);
            this.wControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wControl_NextClick);
            this.wControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wControl_PrevClick);
            // 
            // wSon
            // 
            this.wSon.FinishText = "";
            this.wSon.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wSon.Name = "wSon";
            this.wSon.ProceedText = "Son tıklayınız";
            this.wSon.Size = new System.Drawing.Size(1234, 767);
            this.wSon.Text = "Veri Aktarma İşlemi Tamamlandı";
            // 
            // wSayfa3
            // 
            this.wSayfa3.AllowNext = false;
            this.wSayfa3.DescriptionText = "";
            this.wSayfa3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.wSayfa3.Margin = new System.Windows.Forms.Padding(0);
            this.wSayfa3.Name = "wSayfa3";
            this.wSayfa3.Size = new System.Drawing.Size(1419, 744);
            this.wSayfa3.Text = "Veritabanı İslemleri";
            // 
            // Wizart
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(1451, 916);
            this.Controls.Add(this.wControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Wizart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Toyapos Veri Aktarma";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Wizart_Load);
            this.wGirisSayfa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wControl)).EndInit();
            this.wControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraWizard.WizardPage wSayfa2;
        private DevExpress.XtraWizard.WizardPage wSayfa1;
        private DevExpress.XtraWizard.WelcomeWizardPage wGirisSayfa;
        private System.Windows.Forms.TableLayoutPanel tbHareketli;
        public DevExpress.XtraWizard.WizardControl wControl;
        private DevExpress.XtraWizard.WizardPage wSayfa3;
        public DevExpress.XtraWizard.CompletionWizardPage wSon;
    }
}
