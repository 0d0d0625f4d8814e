using System;
using System.Data;
using System.Windows.Forms;

namespace PeltaRo.UserControls
{
    /// <summary>
    /// The Excel page: a file's sheets fill cmbSayfa, the chosen sheet is loaded into excelData and
    /// dgvExcel, and cmbTur says whether its rows are stock or customer records.
    /// </summary>
    public partial class UExcel : System.Windows.Forms.UserControl
    {
        public bool aktif = false;
        public int referance = 1;
        public DataTable excelData;
        public string dosyaYolu = "";
        public UExcel()
        {
            this.InitializeComponent();
        }

        private void btnDosya_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Excel Dosyası (*.xlsx)|*.xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    DosyaAc(dialog.FileName);
            }
        }

        /// <summary>
        /// Lists the sheets of the file; the first one is loaded at once.
        /// </summary>
        public void DosyaAc(string yol)
        {
            dosyaYolu = yol;
            lblDosya.Text = yol;
            cmbSayfa.Items.Clear();
            cmbSayfa.Items.AddRange(Excel.GetExcelPageList(yol).ToArray());
            if (cmbSayfa.Items.Count > 0)
                cmbSayfa.SelectedIndex = 0;
        }

        /// <summary>
        /// A sheet that can't be read, such as one with the same header twice, leaves the grid empty
        /// and its error is shown.
        /// </summary>
        private void cmbSayfa_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                excelData = Excel.GetDataTableFromExcel(dosyaYolu, true, cmbSayfa.SelectedIndex);
            }
            catch (Exception ex)
            {
                excelData = null;
                MessageBox.Show(ex.Message);
            }
            dgvExcel.DataSource = excelData;
        }
    }
}
