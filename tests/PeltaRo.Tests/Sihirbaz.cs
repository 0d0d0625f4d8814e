using DevExpress.XtraWizard;
using PeltaRo.UserControls;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PeltaRo.Tests
{
    /// <summary>
    /// Opens Wizart as Program does and clicks its buttons as a user would.
    /// </summary>
    public sealed class Sihirbaz : IDisposable
    {
        public readonly Wizart Form = new Wizart();

        static readonly string[] ConfigDosyalari = { "TaltetecPosWin.exe.config", "Toyaplus.exe.config" };
        // The config files as run.sh copied them into the program folder, before any test changes them.
        static readonly string[] Asillari = ConfigDosyalari.Select(d => File.ReadAllText(ProgramKlasoru(d))).ToArray();

        public Sihirbaz(bool configVar = true, string sifre = "peltaro")
        {
            for (int i = 0; i < ConfigDosyalari.Length; i++)
            {
                File.Delete(ProgramKlasoru(ConfigDosyalari[i]));
                if (configVar)
                    File.WriteAllText(ProgramKlasoru(ConfigDosyalari[i]), Asillari[i].Replace("Password=peltaro", "Password=" + sifre));
            }
            Form.Show();
            Application.DoEvents();
        }

        public static string ProgramKlasoru(string dosya)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dosya);
        }

        /// <summary>Writes an .xlsx file with EPPlus: each sheet a name, a header row and its rows.</summary>
        public static string ExcelYaz(params (string ad, string[][] satirlar)[] sayfalar)
        {
            string yol = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var paket = new OfficeOpenXml.ExcelPackage(new FileInfo(yol)))
            {
                foreach (var sayfa in sayfalar)
                {
                    var ws = paket.Workbook.Worksheets.Add(sayfa.ad);
                    for (int r = 0; r < sayfa.satirlar.Length; r++)
                        for (int c = 0; c < sayfa.satirlar[r].Length; c++)
                            ws.Cells[r + 1, c + 1].Value = sayfa.satirlar[r][c];
                }
                paket.Save();
            }
            return yol;
        }

        /// <summary>
        /// From the welcome page to the transfer page of a sheet of the given type.
        /// </summary>
        public T AktarimSayfasi<T>(bool ikinciProgram, string tur, string[][] satirlar) where T : UAktarim
        {
            if (ikinciProgram)
                Bul<UProgram>().rbTaltetecPlus.PerformClick();
            Ileri();
            Ileri();
            var uExcel = Bul<UExcel>(Sayfa);
            uExcel.DosyaAc(ExcelYaz((tur, satirlar)));
            uExcel.cmbTur.SelectedItem = tur;
            Ileri();
            return Bul<T>(Sayfa);
        }

        /// <summary>
        /// Maps the fields as "tablo.alan=Kolon" (a column of the sheet) or "tablo.alan:deger" (a default).
        /// </summary>
        public static void Esle(UAktarim aktarim, string eslemeler)
        {
            foreach (var esleme in eslemeler.Split(' '))
            {
                var parca = esleme.Split('=', ':');
                var satir = aktarim.dgvAlanlar.Rows.Cast<DataGridViewRow>()
                    .Single(r => r.Cells["TABLE_NAME"].Value + "." + r.Cells["COLUMN_NAME"].Value == parca[0]);
                satir.Cells[esleme.Contains("=") ? "ExcelKolon" : "Varsayilan"].Value = parca[1];
            }
        }

        public BaseWizardPage Sayfa => Form.wControl.SelectedPage;

        public T Bul<T>(Control ust = null) where T : Control
        {
            return Tumu(ust ?? Form).OfType<T>().FirstOrDefault();
        }

        public void Ileri()
        {
            var dugme = Tumu(Form.wControl).OfType<Button>().Single(b => b.Text == Form.wControl.NextText);
            Assert.True(dugme.Enabled && dugme.Visible, "İleri kapalı");
            dugme.PerformClick();
            Application.DoEvents();
        }

        static System.Collections.Generic.IEnumerable<Control> Tumu(Control ust)
        {
            foreach (Control c in ust.Controls)
            {
                yield return c;
                foreach (var alt in Tumu(c))
                    yield return alt;
            }
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
