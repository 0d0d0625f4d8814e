using System.Data;

namespace PeltaRo.UserControls
{
    /// <summary>
    /// Transfers the customer records of the Excel sheet.
    /// </summary>
    public partial class UCari : System.Windows.Forms.UserControl
    {
        public bool aktif = false;
        public int referance = 7;
        public DataTable excelData;
        public string tur;
        public UCari(DataTable excelData, string tur)
        {
            this.InitializeComponent();
            this.excelData = excelData;
            this.tur = tur;
        }
    }
}
