using System.Collections.Generic;
using System.Data;

namespace PeltaRo.UserControls
{
    /// <summary>
    /// Transfers the customer records of the Excel sheet; a row's Bakiye becomes its opening balance.
    /// </summary>
    public partial class UCari : UAktarim
    {
        public UCari(DataTable excelData, string tur) : base(excelData, tur)
        {
            this.InitializeComponent();
            referance = 7;
        }

        protected override void AcilisKaydiYaz(Dictionary<string, long> idler, decimal deger)
        {
            bool ilkProgram = Util.AktifProgram == (short)Util.Program.TaltetecPos;
            var cari = new Cari { cariid = idler[ilkProgram ? "Cari" : "cari"], bakiye = deger };
            Ekle(ilkProgram ? "CariHareket" : "cari_hareket", new Dictionary<string, object>
            {
                { ilkProgram ? "cari" : "cari_id", cari.cariid },
                { "tutar", cari.bakiye }
            });
        }
    }
}
