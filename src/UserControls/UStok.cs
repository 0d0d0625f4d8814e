using System.Data;

namespace PeltaRo.UserControls
{
    /// <summary>
    /// Transfers the stock records of the Excel sheet.
    /// </summary>
    public partial class UStok : System.Windows.Forms.UserControl
    {
        public bool aktif = false;
        public int referance = 5;
        public DataTable excelData;
        public string tur;
        public UStok(DataTable excelData, string tur)
        {
            this.InitializeComponent();
            this.excelData = excelData;
            this.tur = tur;
        }
    }
}
