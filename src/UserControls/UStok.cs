/*
 * Builds the opening-quantity movement for one imported stock item: AcilisKaydiYaz puts the stock
 * id, an optional unit id and the value in a Stok and passes Ekle a column map.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PeltaRo.UserControls
{
    /// <summary>
    /// Transfers the stock records of the Excel sheet; a row's Miktar becomes its opening quantity.
    /// </summary>
    public partial class UStok : UAktarim
    {
        public UStok(DataTable excelData, string tur) : base(excelData, tur)
        {
            this.InitializeComponent();
            referance = 5;
        }

        protected override void AcilisKaydiYaz(Dictionary<string, long> idler, decimal deger)
        {
            bool ilkProgram = Util.AktifProgram == (short)Util.Program.TaltetecPos;
            // The "stok" id key is the same under both programs.
            var stok = new Stok { stokid = idler["stok"], miktar = deger };
            // TryGetValue lets rows without a unit id go through instead of throwing.
            if (idler.TryGetValue(ilkProgram ? "StokBirim" : "stok_birim", out long birimId))
                stok.stokbirimid = birimId;
            Ekle(ilkProgram ? "StokHareket" : "stok_hareket", new Dictionary<string, object>
            {
                { ilkProgram ? "stok" : "stok_id", stok.stokid },
                { ilkProgram ? "stok_birim" : "stok_birim_id", (object)stok.stokbirimid ?? DBNull.Value },
                { "miktar", stok.miktar }
            });
        }
    }
}
