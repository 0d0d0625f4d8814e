/*
 * Runs the wizard through Sihirbaz to check the welcome page, the connect step with a missing
 * config or a wrong password, the fields each program offers, and the Excel page. Each test builds
 * a fresh Sihirbaz, which rewrites the config files and shows the form, then disposes it.
 * Util.baglantiVar is static and is set by the first Ileri, so these tests rely on the assembly
 * attribute that turns off parallel runs.
 */
using PeltaRo.UserControls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PeltaRo.Tests
{
    public class WizartTests
    {
        [Fact]
        public void StartsOnWelcomePageWithProgramChooserActive()
        {
            using (var s = new Sihirbaz())
            {
                Assert.IsType<DevExpress.XtraWizard.WelcomeWizardPage>(s.Sayfa);
                var uProgram = s.Bul<UProgram>(s.Sayfa);
                Assert.True(uProgram.aktif);
                Assert.True(uProgram.rbTaltetecPos.Checked);
            }
        }

        [Theory]
        [InlineData(false, "peltaro")]
        [InlineData(true, "yanlis")]
        public void WithoutConfigFileOrWithWrongPasswordNextShowsNoDataAndBlocksNext(bool configVar, string sifre)
        {
            // With false, both config files are deleted and none is written. With "yanlis", the
            // password in the copied config is replaced. Both cases expect the same result.
            using (var s = new Sihirbaz(configVar, sifre))
            {
                // Ileri asserts that Next is enabled before it clicks. The AllowNext check below
                // applies to the page that results.
                s.Ileri();
                Assert.Equal("TaltetecPos Datası Yok.....", s.Sayfa.Text);
                Assert.False(Util.baglantiVar);
                Assert.False(s.Sayfa.AllowNext);
            }
        }

        [Theory]
        [InlineData(false, "TaltetecPos", "Miktar.miktar StokBarkod.barkod StokBirim.alis_fiyat StokBirim.birim stok.ad stok.kod", "Bakiye.Bakiye Cari.ad Cari.kod Cari.telefon")]
        [InlineData(true, "TaltetecPlus", "Miktar.miktar stok.ad stok.kod stok_barkod.barkod stok_birim.birim stok_fiyat.fiyat", "Bakiye.Bakiye cari.ad cari.kod cariadres.adres carimusterikart.kart_no caritelefon.telefon")]
        public void NextConnectsToTheChosenProgramAndGivesItsFields(bool ikinci, string program, string stokAlanlari, string cariAlanlari)
        {
            using (var s = new Sihirbaz())
            {
                if (ikinci)
                    s.Bul<UProgram>().rbTaltetecPlus.PerformClick();
                s.Ileri();
                Assert.True(Util.baglantiVar);
                Assert.Equal(program + " Datasına Bağlandı.....", s.Sayfa.Text);
                // The expected strings are in ordinal order, so uppercase table names sort before
                // lowercase ones, e.g. "StokBirim" before "stok".
                Assert.Equal(stokAlanlari, Alanlar("Stok"));
                Assert.Equal(cariAlanlari, Alanlar("Cari"));
            }
        }

        static string Alanlar(string tur)
        {
            // The rows are joined as "table.column" and sorted ordinally, so the test does not
            // depend on the order in which Util returns them.
            return string.Join(" ", Util.TabloAlanDoldur(tur).Rows.Cast<DataRow>()
                .Select(r => r["TABLE_NAME"] + "." + r["COLUMN_NAME"]).OrderBy(a => a, StringComparer.Ordinal));
        }

        [Fact]
        public void ExcelPageListsSheetsLoadsTheChosenOneAndStaysWithoutRowsOrType()
        {
            using (var s = new Sihirbaz())
            {
                s.Ileri();
                s.Ileri();
                var excelSayfasi = s.Sayfa;
                var uExcel = s.Bul<UExcel>(excelSayfasi);
                // No file has been opened yet, so Next clicks but the page does not change.
                s.Ileri();
                Assert.Same(excelSayfasi, s.Sayfa);

                uExcel.DosyaAc(Sihirbaz.ExcelYaz(
                    ("Bos", new[] { new[] { "x" } }),
                    ("Urunler", new[] { new[] { "Kod", null, "Ad" }, new[] { "K1", "x", "Kalem" }, new[] { "K2", "y", "Silgi" } })));
                Assert.Equal(new[] { "Bos", "Urunler" }, uExcel.cmbSayfa.Items.Cast<string>());
                uExcel.cmbSayfa.SelectedIndex = 1;
                // The first sheet row is the header, so "Urunler" gives two data rows, even with a
                // null header cell in the middle.
                Assert.Equal(2, uExcel.dgvExcel.Rows.Count);
                Assert.Equal("Silgi", uExcel.excelData.Rows[1]["Ad"]);
                // Rows are loaded but no type is chosen in cmbTur, so the page still holds.
                s.Ileri();
                Assert.Same(excelSayfasi, s.Sayfa);
                Assert.True(uExcel.aktif);

                // A sheet with the same header twice shows its error in a box, which is closed here.
                Form kutu = null;
                // DosyaAc blocks while its message box is shown. This Windows Forms timer ticks
                // inside the box's message loop, finds any open form other than the wizard, and
                // closes it.
                var zamanlayici = new Timer { Interval = 50, Enabled = true };
                zamanlayici.Tick += (o, a) =>
                {
                    var acik = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != s.Form);
                    if (acik != null)
                    {
                        kutu = acik;
                        acik.Close();
                    }
                };
                uExcel.DosyaAc(Sihirbaz.ExcelYaz(("Cift", new[] { new[] { "Kod", "Kod" } })));
                zamanlayici.Dispose();
                Assert.NotNull(kutu);
                Assert.Equal(0, uExcel.dgvExcel.Rows.Count);
            }
        }
    }
}
