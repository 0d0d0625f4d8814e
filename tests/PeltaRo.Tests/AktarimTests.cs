using DevExpress.XtraWizard;
using PeltaRo.UserControls;
using System.Data;
using System.Globalization;
using System.Linq;
using Xunit;

namespace PeltaRo.Tests
{
    public class AktarimTests
    {
        /// <summary>
        /// Flattens a query result into text, rows joined by ';' and columns by '|', with each
        /// value formatted in the invariant culture so that decimals compare with a dot (2.50)
        /// whatever the machine's culture.
        /// </summary>
        static string Satirlar(string sql)
        {
            return string.Join(";", Util.GetData(sql).Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(v => System.Convert.ToString(v, CultureInfo.InvariantCulture)))));
        }

        [Theory]
        [InlineData(false, "stok.kod=Kod stok.ad=Ad StokBirim.birim:Adet StokBirim.alis_fiyat=Fiyat StokBarkod.barkod=Barkod Miktar.miktar=Miktar",
            "SELECT s.ad, b.birim, b.alis_fiyat, k.barkod, h.miktar FROM stok s JOIN \"StokBirim\" b ON b.stok = s.id JOIN \"StokBarkod\" k ON k.stok = s.id AND k.stok_birim = b.id JOIN \"StokHareket\" h ON h.stok = s.id AND h.stok_birim = b.id ORDER BY s.kod")]
        [InlineData(true, "stok.kod=Kod stok.ad=Ad stok_birim.birim:Adet stok_fiyat.fiyat=Fiyat stok_barkod.barkod=Barkod Miktar.miktar=Miktar",
            "SELECT s.ad, b.birim, f.fiyat, k.barkod, h.miktar FROM stok s JOIN stok_birim b ON b.stok_id = s.id JOIN stok_barkod k ON k.stok_id = s.id AND k.stok_birim_id = b.id JOIN stok_fiyat f ON f.stok_id = s.id AND f.stok_birim_id = b.id JOIN stok_hareket h ON h.stok_id = s.id AND h.stok_birim_id = b.id ORDER BY s.kod")]
        public void StockSheetGoesInWithKeysJoinedAndOpeningQuantity(bool ikinciProgram, string eslemeler, string sorgu)
        {
            using (var s = new Sihirbaz())
            {
                // Cells use a decimal comma, so 2,5 is expected back as 2.50 and 1,5 as 1.500; the
                // third row's 60-character code makes it the only row expected to stay out, which
                // gives 2 rows in and 1 out.
                var uStok = s.AktarimSayfasi<UStok>(ikinciProgram, "Stok", new[]
                {
                    new[] { "Kod", "Ad", "Fiyat", "Barkod", "Miktar" },
                    new[] { "S1", "Kalem", "2,5", "8690001", "10" },
                    new[] { "S2", "Silgi", "3", "8690002", "1,5" },
                    new[] { new string('X', 60), "Kodu çok uzun", "1", "8690003", "1" }
                });
                // Judging by the expected rows, Adet in birim:Adet is not a sheet column, yet it
                // is stored as the unit of every row.
                Sihirbaz.Esle(uStok, eslemeler);
                uStok.btnAktar.PerformClick();

                Assert.Equal("Kalem|Adet|2.50|8690001|10.000;Silgi|Adet|3.00|8690002|1.500", Satirlar(sorgu));
                Assert.IsType<CompletionWizardPage>(s.Sayfa);
                Assert.Equal("2 kayıt aktarıldı, 1 kayıt aktarılamadı.", s.Sayfa.Text);
            }
        }

        [Theory]
        [InlineData(false, "Cari.kod=Kod Cari.ad=Unvan Cari.telefon=Telefon Bakiye.Bakiye=Bakiye",
            "SELECT c.ad, c.telefon, h.tutar FROM \"Cari\" c JOIN \"CariHareket\" h ON h.cari = c.id ORDER BY c.kod")]
        [InlineData(true, "cari.kod=Kod cari.ad=Unvan caritelefon.telefon=Telefon cariadres.adres=Adres carimusterikart.kart_no=Kart Bakiye.Bakiye=Bakiye",
            "SELECT c.ad, t.telefon, a.adres, k.kart_no, h.tutar FROM cari c JOIN caritelefon t ON t.cari_id = c.id JOIN cariadres a ON a.cari_id = c.id JOIN carimusterikart k ON k.cari_id = c.id JOIN cari_hareket h ON h.cari_id = c.id ORDER BY c.kod")]
        public void CustomerSheetGoesInWithKeysJoinedAndOpeningBalance(bool ikinciProgram, string eslemeler, string sorgu)
        {
            using (var s = new Sihirbaz())
            {
                var uCari = s.AktarimSayfasi<UCari>(ikinciProgram, "Cari", new[]
                {
                    new[] { "Kod", "Unvan", "Telefon", "Adres", "Kart", "Bakiye" },
                    new[] { "C1", "Ayşe", "5551", "Ankara", "K-1", "100" },
                    new[] { "C2", "Mehmet", "5552", "İzmir", "K-2", "-20,75" }
                });
                Sihirbaz.Esle(uCari, eslemeler);
                uCari.btnAktar.PerformClick();

                // With ikinciProgram false, no Adres or Kart mapping is given, so those sheet
                // columns are left out and the query reads only the name, phone and balance.
                string beklenen = ikinciProgram ? "Ayşe|5551|Ankara|K-1|100.00;Mehmet|5552|İzmir|K-2|-20.75" : "Ayşe|5551|100.00;Mehmet|5552|-20.75";
                Assert.Equal(beklenen, Satirlar(sorgu));
                Assert.IsType<CompletionWizardPage>(s.Sayfa);
                Assert.Equal("2 kayıt aktarıldı, 0 kayıt aktarılamadı.", s.Sayfa.Text);
            }
        }

        [Fact]
        public void WithoutMappedFieldsTransferMarksTheGridAndWritesNothing()
        {
            using (var s = new Sihirbaz())
            {
                // A sheet with only a Kod column and no Esle call leaves nothing mapped, so the
                // button must set an error on dgvAlanlar, stay on the same page and store nothing
                // for S9.
                var uStok = s.AktarimSayfasi<UStok>(false, "Stok", new[] { new[] { "Kod" }, new[] { "S9" } });
                var sayfa = s.Sayfa;
                uStok.btnAktar.PerformClick();

                Assert.NotEqual("", Util.dxErrorProvider.GetError(uStok.dgvAlanlar));
                Assert.Same(sayfa, s.Sayfa);
                Assert.Equal("", Satirlar("SELECT kod FROM stok WHERE kod = 'S9'"));
            }
        }
    }
}
