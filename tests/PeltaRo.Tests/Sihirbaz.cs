using DevExpress.XtraWizard;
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

        public Sihirbaz(string programConfig = null, string icerik = null)
        {
            foreach (var dosya in new[] { "TaltetecPosWin.exe.config", "Toyaplus.exe.config" })
                File.Delete(ProgramKlasoru(dosya));
            if (programConfig != null)
                File.WriteAllText(ProgramKlasoru(programConfig), icerik);
            Form.Show();
            Application.DoEvents();
        }

        public static string ProgramKlasoru(string dosya)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dosya);
        }

        public BaseWizardPage Sayfa => Form.wControl.SelectedPage;

        public T Bul<T>(Control ust = null) where T : Control
        {
            foreach (Control c in (ust ?? Form).Controls)
            {
                var bulunan = c as T ?? Bul<T>(c);
                if (bulunan != null)
                    return bulunan;
            }
            return null;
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
