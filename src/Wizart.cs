/*
 * A DevExpress wizard form that walks the user from choosing a source program, through choosing a
 * transfer type, to loading Excel data and handing it to a stock or account transfer control. Each
 * step is one of the user-control fields, and exactly one of them is marked by its aktif flag at a
 * time, set through AktifControl. wControl_NextClick reads that flag to decide what the current
 * step does, and sets e.Handled to keep the wizard on the current page. wControl_PrevClick moves
 * the flag one step back. The form also publishes itself in Util.wz so other code can reach it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using PeltaRo.UserControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PeltaRo
{
    public partial class Wizart : XtraForm
    {
        public Wizart()
        {
            InitializeComponent();
            // The static Util.wz reference is set before Load runs, so any code that reads it
            // finds this instance once the constructor returns.
            Util.wz = this;

        }
        /// <summary>
        /// The two transfer controls start with null data and are replaced with new instances once
        /// Excel rows exist; the placeholders exist so the aktif checks never hit null.
        /// </summary>
        UStok uStokTransfer = new UStok(null, "");
        UCari uCariTransfer = new UCari(null, "");
        UAktarimAyarlari uAktarimAyarlari = new UAktarimAyarlari();
        UExcel uExcel = new UExcel();
        UData uData = new UData();
        UText uText = new UText();
        UTumData uTumData = new UTumData();
        UProgram uProgram = new UProgram();
        /// <summary>
        /// The program chooser is the first step, so it is placed on the welcome page and marked
        /// active before the user can press Next.
        /// </summary>
        private void Wizart_Load(object sender, EventArgs e)
        {
            tbHareketli.Controls.Add(uProgram);
            AktifControl(uProgram.referance);
        }
        /// <summary>
        /// Clears all eight aktif flags, then sets the one matching referance, so at most one step
        /// is ever active. For example, AktifControl(1) leaves only uExcel.aktif true, while a
        /// value outside 0–7 leaves every flag false.
        /// </summary>
        private void AktifControl(int referance)
        {
            uAktarimAyarlari.aktif = false;
            uExcel.aktif = false;
            uData.aktif = false;
            uText.aktif = false;
            uProgram.aktif = false;
            uStokTransfer.aktif = false;
            uTumData.aktif = false;
            uCariTransfer.aktif = false;
            // The numbers here, not the controls themselves, pick the flag, so a control's
            // referance must equal its slot in this chain for a call like
            // AktifControl(uExcel.referance) to mark that control.
            if (referance == 0)
                uAktarimAyarlari.aktif = true;
            else if (referance == 1)
                uExcel.aktif = true;
            else if (referance == 2)
                uData.aktif = true;
            else if (referance == 3)
                uText.aktif = true;
            else if (referance == 4)
                uProgram.aktif = true;
            else if (referance == 5)
                uStokTransfer.aktif = true;
            else if (referance == 6)
                uTumData.aktif = true;
            else if (referance == 7)
                uCariTransfer.aktif = true;
        }
        /// <summary>
        /// Handles both the Next button and direct calls with a null sender. The active flag is
        /// tested before any flag is changed, so each press runs exactly one step. Setting
        /// e.Handled keeps the wizard on its page.
        /// </summary>
        public void wControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // A null sender means the call did not come from the button, so the page is advanced
            // by hand here, and the completion text is refreshed, before the normal step logic
            // runs.
            if (sender == null)
            {
                wControl.SetNextPage();
                wSon.Text = Util.Son;
            }
            // The two program branches differ. The TaltetecPos branch checks the connection at the
            // transfer-type step, while the TaltetecPlus branch only reports a missing connection
            // at the program step.
            if (uProgram.rbTaltetecPos.Checked)
            {
                // e.Handled is not set in this step, so the wizard still moves to wSayfa1 even
                // without a connection; only wSayfa1.AllowNext then blocks going further.
                if (uProgram.aktif)
                {
                    wSayfa1.Controls.Add(uAktarimAyarlari);
                    AktifControl(uAktarimAyarlari.referance);
                    Util.AktifProgram = (short)Util.Program.TaltetecPos;
                    // A fresh UProgram is used only to run its click handler, and Util.baglantiVar
                    // is read straight afterwards to judge whether a connection exists.
                    UProgram control = new UProgram();
                    control.rbTaltetecPos_Click(null,null);
                    if (Util.baglantiVar)
                    {
                        wSayfa1.AllowNext = true;
                        wSayfa1.Text = uProgram.rbTaltetecPos.Text+" Datasına Bağlandı.....";
                    }
                    else
                    {
                        wSayfa1.Text = uProgram.rbTaltetecPos.Text + " Datası Yok.....";
                        wSayfa1.AllowNext = false;
                    }
                }
                else if (uAktarimAyarlari.aktif)
                {
                    // Without a connection the wizard stays put; the message and ProceedText
                    // change go to the welcome page, not the page currently shown.
                    if(!Util.baglantiVar)
                    {
                        MessageBox.Show("Veritabanı Bağlantınızı Kontrol Ediniz.");
                        wGirisSayfa.AllowNext = false;
                        wGirisSayfa.ProceedText="Devam etmeden önce TaltetecPosWin.exe.config dosyasını program klasörüne kopyalayın."; 
                        e.Handled = true;
                    }
                    else if (uAktarimAyarlari.rbExcel.Checked)
                    {
                        // Clearing first keeps wSayfa2 from holding more than one control if the
                        // user returns to this step.
                        wSayfa2.Controls.Clear();
                        wSayfa2.Controls.Add(uExcel);
                        AktifControl(uExcel.referance);
                        wSayfa2.Text = uAktarimAyarlari.rbExcel.Text;
                    }
                    else if (uAktarimAyarlari.rbData.Checked)
                    {
                        // Data, text and movement transfer types have no step yet, so Next is held
                        // on this page for them.
                        e.Handled = true;
                    }
                    else if (uAktarimAyarlari.rbText.Checked)
                    {
                        e.Handled = true;
                    }
                    else if (uAktarimAyarlari.rbHareket.Checked)
                    {
                        e.Handled = true;
                    }
                    else
                    {

                    }
                }
                else if (uExcel.aktif || uData.aktif || uText.aktif)
                {
                    // The grid of uExcel is checked even when uData or uText is the active flag.
                    // An empty grid keeps the user on the Excel step.
                    if (uExcel.dgvExcel.Rows.Count == 0)
                    {
                        AktifControl(uExcel.referance);
                        e.Handled = true;
                    }
                    else
                    {
                        // cmbTur.Text picks the target. For example, "Stok" builds a UStok from
                        // uExcel.excelData. Any other text, including an empty one, keeps the user
                        // on the Excel step and returns before the completion text is set.
                        if (uExcel.cmbTur.Text == "Stok")
                        {
                            // A new control is built on each pass so it gets the current
                            // excelData, and the old one is cleared off wSayfa3 before the new one
                            // is added.
                            uStokTransfer = new UStok(uExcel.excelData, uExcel.cmbTur.Text);
                            AktifControl(uStokTransfer.referance);
                            wSayfa3.Controls.Clear();
                            wSayfa3.Controls.Add(uStokTransfer);
                            uStokTransfer.Dock = DockStyle.Fill;
                            wSayfa3.Text = "Stok Aktarım İşlemi";
                        }
                        else if (uExcel.cmbTur.Text == "Cari")
                        {
                            uCariTransfer = new UCari(uExcel.excelData, uExcel.cmbTur.Text);
                            AktifControl(uCariTransfer.referance);
                            wSayfa3.Controls.Clear();
                            wSayfa3.Controls.Add(uCariTransfer);
                            uCariTransfer.Dock = DockStyle.Fill;
                            wSayfa3.Text = "Cari Aktarım İşlemi";
                        }
                        else
                        {
                            AktifControl(uExcel.referance);
                            e.Handled = true;
                            return;
                        }
                        // The completion page text is only refreshed after a Stok or Cari transfer
                        // control has been placed.
                        wSon.Text = Util.Son;
                    }
                    
                }
               
            }
            else if(uProgram.rbTaltetecPlus.Checked)
            {
                
                if (uProgram.aktif)
                {
                    wSayfa1.Controls.Add(uAktarimAyarlari);
                    AktifControl(uAktarimAyarlari.referance);
                    Util.AktifProgram = (short)Util.Program.TaltetecPlus;
                    UProgram control = new UProgram();
                    control.rbTaltetecPlus_Click(null,null);
                    if (Util.baglantiVar)
                    {
                        wSayfa1.AllowNext = true;
                        wSayfa1.Text = uProgram.rbTaltetecPlus.Text + " Datasına Bağlandı.....";
                        wSayfa1.DescriptionText = "Aktarım Türünü Seçiniz.";
                    }
                        
                    else
                    {
                        wSayfa1.Text = uProgram.rbTaltetecPlus.Text + " Datası Yok.....";
                        wSayfa1.AllowNext = false;
                        // The dialog appears here on a failed connection, unlike the TaltetecPos
                        // branch, which shows it one step later.
                        MessageBox.Show("Veritabanı Bağlantınızı Kontrol Ediniz.");
                        wSayfa1.DescriptionText = "Devam etmeden önce Toyaplus.exe.config dosyasını program klasörüne kopyalayın.";
                    }
                }
                else if (uAktarimAyarlari.aktif)
                {
                    // The connection is not re-checked in this branch before the Excel step is
                    // opened.
                    if (uAktarimAyarlari.rbExcel.Checked)
                    {
                        wSayfa2.Controls.Clear();
                        wSayfa2.Controls.Add(uExcel);
                        AktifControl(uExcel.referance);
                        wSayfa2.Text = uAktarimAyarlari.rbExcel.Text;
                    }
                    else if (uAktarimAyarlari.rbData.Checked)
                    {
                        e.Handled = true;
                    }
                    else if (uAktarimAyarlari.rbText.Checked)
                    {
                        e.Handled = true;
                    }
                    else if (uAktarimAyarlari.rbHareket.Checked)
                    {
                        e.Handled = true;
                    }
                    else
                    {

                    }
                }
                else if (uExcel.aktif||uData.aktif||uText.aktif)
                {
                    // Unlike the TaltetecPos branch, this one returns at once on an empty grid,
                    // though nothing follows it either way.
                    if (uExcel.dgvExcel.Rows.Count == 0)
                    {
                        AktifControl(uExcel.referance);
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        if (uExcel.cmbTur.Text == "Stok")
                        {
                            uStokTransfer = new UStok(uExcel.excelData, uExcel.cmbTur.Text);
                            AktifControl(uStokTransfer.referance);
                            wSayfa3.Controls.Clear();
                            wSayfa3.Controls.Add(uStokTransfer);
                            uStokTransfer.Dock = DockStyle.Fill;
                            wSayfa3.Text = "Stok Aktarım İşlemi";
                        }
                        else if (uExcel.cmbTur.Text == "Cari")
                        {
                            uCariTransfer = new UCari(uExcel.excelData, uExcel.cmbTur.Text);
                            AktifControl(uCariTransfer.referance);
                            wSayfa3.Controls.Clear();
                            wSayfa3.Controls.Add(uCariTransfer);
                            uCariTransfer.Dock = DockStyle.Fill;
                            wSayfa3.Text = "Cari Aktarım İşlemi";
                        }
                        else
                        {
                            AktifControl(uExcel.referance);
                            e.Handled = true;
                            return;
                        }
                      
                        // Reached only when a Stok or Cari control was placed, because every other
                        // case returns earlier.
                        wSon.Text = Util.Son;
                    }
                   
                }
               
            }
        }

        /// <summary>
        /// Moves the active flag one step back to mirror Next. From the program step, or from
        /// uData, uText or uTumData, no flag changes.
        /// </summary>
        private void wControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (uAktarimAyarlari.aktif)
                AktifControl(uProgram.referance);
            else if (uExcel.aktif)
                AktifControl(uAktarimAyarlari.referance);
            else if (uStokTransfer.aktif)
                AktifControl(uExcel.referance);
            else if (uCariTransfer.aktif)
                AktifControl(uExcel.referance);
        }

        private void wControl_FinishClick(object sender, CancelEventArgs e)
        {
            // Finishing ends the whole application, not just this form.
            Application.Exit();
        }

        private void wControl_CancelClick(object sender, CancelEventArgs e)
        {
            // Only a Yes answer exits; No leaves e untouched, and nothing else is done.
            DialogResult dialogResult = MessageBox.Show("Çıkmak İstediğinizden Eminmisiniz?", "Program Kapatılacaktır.", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                Application.Exit();
            }
            else if (dialogResult == DialogResult.No)
            {

            }
        }
    }
}
