using DevExpress.XtraWizard;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PeltaRo.UserControls
{
    /// <summary>
    /// The transfer page that UStok and UCari share: the target fields of Util.TabloAlanDoldur(tur),
    /// each mapped to a column of the sheet or given a default, and the transfer of every row.
    /// </summary>
    public partial class UAktarim : System.Windows.Forms.UserControl
    {
        public bool aktif = false;
        public int referance;
        public DataTable excelData;
        public string tur;

        /// <summary>
        /// The key columns that TabloAlanDoldur leaves out, each with the table whose new id it takes,
        /// for the first and the second program. Those tables are inserted first, in this order.
        /// </summary>
        static readonly Dictionary<string, string>[] Anahtarlar =
        {
            new Dictionary<string, string> { { "stok", "stok" }, { "stok_birim", "StokBirim" } },
            new Dictionary<string, string> { { "stok_id", "stok" }, { "stok_birim_id", "stok_birim" }, { "cari_id", "cari" } }
        };

        /// <summary>
        /// The rows of TabloAlanDoldur that are no columns but the item's opening record.
        /// </summary>
        static readonly string[] AcilisAlanlari = { "Miktar", "Bakiye" };

        public UAktarim(DataTable excelData, string tur)
        {
            this.InitializeComponent();
            this.excelData = excelData;
            this.tur = tur;
            if (excelData == null)
                return;
            ExcelKolon.Items.Add("");
            foreach (DataColumn kolon in excelData.Columns)
                ExcelKolon.Items.Add(kolon.ColumnName);
            foreach (DataRow alan in Util.TabloAlanDoldur(tur).Rows)
                dgvAlanlar.Rows.Add(alan[0], alan[1], alan[2], "", "");
        }

        static string Hucre(DataGridViewRow satir, string kolon)
        {
            return Convert.ToString(satir.Cells[kolon].Value);
        }

        private void btnAktar_Click(object sender, EventArgs e)
        {
            dgvAlanlar.EndEdit();
            var alanlar = dgvAlanlar.Rows.Cast<DataGridViewRow>()
                .Where(s => Hucre(s, "ExcelKolon") != "" || Hucre(s, "Varsayilan") != "").ToList();
            if (alanlar.Count == 0)
            {
                Util.UyariHataMesajiVer(dgvAlanlar, "Aktarılacak alanlara Excel kolonu ya da varsayılan değer veriniz.", true);
                return;
            }
            int aktarilan = 0, aktarilamayan = 0;
            foreach (DataRow satir in excelData.Rows)
            {
                try
                {
                    SatirAktar(satir, alanlar);
                    aktarilan++;
                }
                catch (Exception)
                {
                    aktarilamayan++;
                }
            }
            Util.Son = aktarilan + " kayıt aktarıldı, " + aktarilamayan + " kayıt aktarılamadı.";
            Util.wz.wControl_NextClick(null, new WizardCommandButtonClickEventArgs(Util.wz.wControl.SelectedPage));
        }

        /// <summary>
        /// One INSERT into each table that has a field with a column or a default, the tables whose
        /// ids the others take first; then the opening record where the row gives one.
        /// </summary>
        void SatirAktar(DataRow satir, List<DataGridViewRow> alanlar)
        {
            var anahtarlar = Anahtarlar[Util.AktifProgram - 1];
            var siralama = anahtarlar.Values.ToList();
            var idler = new Dictionary<string, long>();
            decimal? acilis = null;
            foreach (var tablo in alanlar.GroupBy(s => Hucre(s, "TABLE_NAME"))
                .OrderBy(g => siralama.Contains(g.Key) ? siralama.IndexOf(g.Key) : siralama.Count))
            {
                if (AcilisAlanlari.Contains(tablo.Key))
                {
                    string ham = Ham(satir, tablo.First());
                    if (ham != "")
                        acilis = (decimal)Deger(ham, tablo.First());
                    continue;
                }
                var degerler = tablo.ToDictionary(alan => Hucre(alan, "COLUMN_NAME"), alan => Deger(Ham(satir, alan), alan));
                foreach (var anahtar in anahtarlar)
                {
                    if (idler.ContainsKey(anahtar.Value))
                        degerler[anahtar.Key] = idler[anahtar.Value];
                }
                idler[tablo.Key] = Ekle(tablo.Key, degerler);
            }
            if (acilis.HasValue)
                AcilisKaydiYaz(idler, acilis.Value);
        }

        /// <summary>
        /// A field's value: the row's cell in its ExcelKolon, else its Varsayilan.
        /// </summary>
        static string Ham(DataRow satir, DataGridViewRow alan)
        {
            return Hucre(alan, "ExcelKolon") != "" ? Convert.ToString(satir[Hucre(alan, "ExcelKolon")]) : Hucre(alan, "Varsayilan");
        }

        /// <summary>
        /// Numeric fields are parsed in the current culture, after Util.ReplaceSeparator.
        /// </summary>
        static object Deger(string ham, DataGridViewRow alan)
        {
            string tip = Hucre(alan, "DATA_TYPE");
            if (tip == "decimal" || tip == "numeric")
                return decimal.Parse(Util.ReplaceSeparator(ham), CultureInfo.CurrentCulture);
            return ham;
        }

        /// <summary>
        /// Writes the item's opening record (quantity or balance) with the ids of the row just inserted.
        /// </summary>
        protected virtual void AcilisKaydiYaz(Dictionary<string, long> idler, decimal deger)
        {
        }

        /// <summary>
        /// Inserts one row into the active program's database and gives its new id.
        /// </summary>
        protected static long Ekle(string tablo, Dictionary<string, object> degerler)
        {
            var baglanti = Util.AktifProgram == (short)Util.Program.TaltetecPos ? Util.Poscon : Util.plusCon;
            var adlar = degerler.Keys.ToList();
            var komut = new SqlCommand("INSERT INTO \"" + tablo + "\" (" + string.Join(",", adlar.Select(a => "\"" + a + "\"")) + ") VALUES ("
                + string.Join(",", adlar.Select((a, i) => "@p" + i)) + ");SELECT SCOPE_IDENTITY()", baglanti);
            for (int i = 0; i < adlar.Count; i++)
                komut.Parameters.AddWithValue("@p" + i, degerler[adlar[i]]);
            try
            {
                baglanti.Open();
                return Convert.ToInt64(komut.ExecuteScalar());
            }
            finally
            {
                baglanti.Close();
            }
        }
    }
}
