/*
 * Runs SQL against one of two SQL Server connections, picked on each call by AktifProgram, and
 * returns DataTables, id/name choice lists or identities. It also has two UI helpers for grid
 * cells and error icons. Poscon and plusCon must be assigned, and AktifProgram set to a Program
 * value, before any database call; with any other value the methods run nothing and return empty
 * results. Each call opens the chosen connection and closes it again. FOREGENKEY links statements
 * inside one batch and keeps its value between batches.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PeltaRo
{
    public class Util
    {
        /// <summary>
        /// Last identity read by the batch ExecuteScalar. Later statements get it in place of the
        /// literal text FOREGENKEY, and it keeps its value across calls, even after a rollback.
        /// </summary>
        public static string FOREGENKEY = "";
        public static string Son = "";
        public static string sonKontrolVeri = "";
        public static string sonKontrolAlan = "";
        public static DXErrorProvider dxErrorProvider = new DXErrorProvider();
        /// <summary>
        /// Used when AktifProgram is TaltetecPos; plusCon serves TaltetecPlus.
        /// </summary>
        public static SqlConnection Poscon;
        public static SqlConnection plusCon;
        public static Wizart wz;
        public enum Program { TaltetecPos = 1, TaltetecPlus = 2 }
        public static short AktifProgram { get; set; }
        public DataTable ExcelData { get; set; }
        public static bool baglantiVar { get; set; }
        /// <summary>
        /// Rewrites a number so its group separator becomes the decimal separator: under tr-TR,
        /// where "." groups and "," is decimal, "1.5" becomes "1,5". Empty input returns "0", while
        /// null is not treated as empty and fails on Replace. Passing false ignores user overrides,
        /// so the culture's stock separators apply.
        /// </summary>
        public static string ReplaceSeparator(string value)
        {
            var provider = new CultureInfo(CultureInfo.CurrentCulture.Name, false);
            NumberFormatInfo format = provider.NumberFormat;
            if (value != "")
                return value.Replace(format.NumberGroupSeparator, format.NumberDecimalSeparator);
            else
                return "0";
        }

        /// <summary>
        /// Lists the fields for Stok or Cari: one row per column of the related tables from
        /// INFORMATION_SCHEMA, minus excluded columns. Each row gets blank ExcelKolon and
        /// Varsayilan columns to fill in. One synthetic decimal row is added: miktar for Stok,
        /// Bakiye for Cari.
        /// </summary>
        public static DataTable TabloAlanDoldur(string tablo)
        {
            string sql = "";
            DataTable dt = new DataTable();
            if (AktifProgram == (short)Program.TaltetecPos)
            {
                if (tablo == "Stok")
                {
                    // Stok spans three tables, so tablo becomes a quoted IN list; the StokBarkod
                    // ad column is dropped by comparing the joined table and column names.
                    tablo = "'stok','StokBirim','StokBarkod'";
                    sql = "SELECT TABLE_NAME,COLUMN_NAME,DATA_TYPE,'' as ExcelKolon,'' as Varsayilan FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME IN(" + tablo + ") AND COLUMN_NAME NOT IN('id','stok','stok_birim','yerli','yemek_sepeti_id','update_time','tutar_sureden_hesaplanir','stok_cinsi','karsi_kod','karsi_id','getir_id') AND (TABLE_NAME + COLUMN_NAME <> 'StokBarkod' + 'ad') union all select 'Miktar' as TABLE_NAME,'miktar' as COLUMN_NAME,'decimal' as DATA_TYPE ,'' as ExcelKolon,'' as Varsayilan ";
                }
                else if (tablo == "Cari")
                {
                    sql = "SELECT TABLE_NAME,COLUMN_NAME,DATA_TYPE,'' as ExcelKolon,'' as Varsayilan FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME IN ('" + tablo + "') AND COLUMN_NAME NOT IN('id','ekleme_zamani','ekleyen_id','yetki_id','sorumlu') union all select 'Bakiye' as TABLE_NAME,'Bakiye' as COLUMN_NAME,'decimal' as DATA_TYPE,'' as ExcelKolon,'' as Varsayilan ";
                }
                // Fill opens a closed connection itself and closes it again, so rows are still
                // read after the Close above.
                Poscon.Open();
                SqlDataAdapter da = new SqlDataAdapter(sql, Poscon);
                Poscon.Close();
                da.Fill(dt);
            }
            else if (AktifProgram == (short)Program.TaltetecPlus)
            {
                if (tablo == "Stok")
                {
                    tablo = "'stok','stok_birim','stok_barkod','stok_fiyat'";
                    // UNION removes duplicate rows, and the outer query drops longtext columns and
                    // stok_barkod's ad. It then groups by every column so each table and column
                    // pair appears once.
                    sql = "select * from (SELECT TABLE_NAME,COLUMN_NAME,DATA_TYPE,'' as ExcelKolon,'' as Varsayilan FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME IN(" + tablo + ") AND COLUMN_NAME NOT IN ('id','aciklama_id','alis_iskonto_hesap','alis_kar_marj','efatura_kod','eksiye_duse_bilir','garsoniye','getir_kod','gtip_kod','maas_mi','puan_durum','puan_tekrar_eder','resim_id','satis_iskonto_hesap','seri_nolu_urun','sira','tutar_sureden_hesaplanir','update_time','yemek_sepeti_kod','stok_id','stok_birim_id','deger','stok_cinsi','aktif','stok_muafiyet_id','varsayilan') union   select 'Miktar' as TABLE_NAME,'miktar' as COLUMN_NAME,'decimal' as DATA_TYPE ,'' as ExcelKolon,'' as Varsayilan) s WHERE DATA_TYPE!='longtext' AND (CONCAT(TABLE_NAME , COLUMN_NAME) !=CONCAT('stok_barkod','ad')) GROUP BY TABLE_NAME,COLUMN_NAME,DATA_TYPE,ExcelKolon,Varsayilan";
                }
                else if (tablo == "Cari")
                {
                    tablo = "'cari','cariadres','caritelefon','carimusterikart'";
                    // This ORDER BY sorts the whole union, the Bakiye row included, by table and
                    // then column name.
                    sql = "SELECT TABLE_NAME,COLUMN_NAME,DATA_TYPE,'' as ExcelKolon,'' as Varsayilan FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME IN (" + tablo + ") AND COLUMN_NAME NOT IN('id','aciklama_id','e_fatura_tip','gecikmis_bakiye_durum_tip','hizli_satis_carisi','stok_tnm_fiyat_id','tnm_parabirim_id','limit_durum_tip','vade_tip','update_time','cari_id','adres_id','') union select 'Bakiye' as TABLE_NAME,'Bakiye' as COLUMN_NAME,'decimal' as DATA_TYPE,'' as ExcelKolon,'' as Varsayilan ORDER BY TABLE_NAME,COLUMN_NAME";
                }
                plusCon.Open();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(sql, plusCon);
                    da.Fill(dt);
                }
                finally
                {
                    plusCon.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the ad value of every row, preceded by an empty string, so 3 rows yield 4
        /// entries; the selected columns must include ad.
        /// </summary>
        public static string[] SabitDegerlerBul(string tablo, string alan = "")
        {
            var alanlar = "id,ad";
            if (alan != "")
                alanlar = alan;
            List<string> strList = new List<string>();
            DataTable dt = GetData(tablo, alanlar);
            strList.Add("");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strList.Add(dt.Rows[i]["ad"].ToString());
            }
            return strList.ToArray();
        }

        /// <summary>
        /// Builds choices headed by a blank entry with id -1. Without sorgu it reads tablo and tags
        /// every row with the given tip. With sorgu, tablo and alan are ignored, and the query must
        /// return id, ilad and ad, with ilad becoming tip.
        /// </summary>
        public static List<VarsayilanDegerler> SabitDegerlerBulData(string tablo, string alan = "", string tip = "", string sorgu = "")
        {
            var returnList = new List<VarsayilanDegerler>();
            var alanlar = "id,ad";
            if (alan != "")
                alanlar = alan;
            returnList.Add(new VarsayilanDegerler { ad = "", id = "-1", tip = "" });
            DataTable dt = null;
            if (sorgu == "")
            {
                dt = GetData(tablo, alanlar);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    returnList.Add(new VarsayilanDegerler { id = dt.Rows[i]["id"].ToString(), tip = tip, ad = dt.Rows[i]["ad"].ToString() });
                }
            }
            else
            {
                dt = GetData(sorgu);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    returnList.Add(new VarsayilanDegerler { id = dt.Rows[i]["id"].ToString(), tip = dt.Rows[i]["ilad"].ToString(), ad = dt.Rows[i]["ad"].ToString() });
                }
            }
            return returnList;
        }

        /// <summary>
        /// Parses each id as a long, so a non-numeric or null id throws FormatException; the blank
        /// entry has Id -1.
        /// </summary>
        public static List<BaseClass> SabitDegerlerBulList(string tablo, string alan = "")
        {
            var alanlar = "id,ad";
            if (alan != "")
                alanlar = alan;
            List<BaseClass> strList = new List<BaseClass>();
            DataTable dt = GetData(tablo, alanlar);
            strList.Add(new BaseClass { Id = -1, Ad = "" });
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var tbaseclass = new BaseClass();
                tbaseclass.Id = long.Parse(dt.Rows[i]["id"].ToString());
                tbaseclass.Ad = dt.Rows[i]["ad"].ToString();
                strList.Add(tbaseclass);
            }
            return strList;
        }

        /// <summary>
        /// The statement is built as SELECT alanlar FROM tablo, so alanlar is a comma-separated
        /// column list like the default id,ad.
        /// </summary>
        public static DataTable GetData(string tablo, string alanlar)
        {
            DataTable dt = new DataTable();
            if (AktifProgram == (short)Program.TaltetecPos)
            {
                Poscon.Open();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter("SELECT " + alanlar + " FROM " + tablo, Poscon);
                    da.Fill(dt);
                }
                finally
                {
                    Poscon.Close();
                }
            }
            else if (AktifProgram == (short)Program.TaltetecPlus)
            {
                plusCon.Open();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter("SELECT " + alanlar + " FROM " + tablo, plusCon);
                    da.Fill(dt);
                }
                finally
                {
                    plusCon.Close();
                }
            }
            return dt;
        }

        public static DataTable GetData(string sql)
        {
            DataTable dt = new DataTable();
            if (AktifProgram == (short)Program.TaltetecPos)
            {
                Poscon.Open();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(sql, Poscon);
                    da.Fill(dt);
                }
                finally
                {
                    Poscon.Close();
                }
            }
            else if (AktifProgram == (short)Program.TaltetecPlus)
            {
                plusCon.Open();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(sql, plusCon);
                    da.Fill(dt);
                }
                finally
                {
                    plusCon.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Disabling makes the cell read-only and gray; enabling copies the owning column's default
        /// colors back.
        /// </summary>
        public static void enableCell(DataGridViewCell dc, bool enabled)
        {
            dc.ReadOnly = !enabled;
            if (enabled)
            {
                dc.Style.BackColor = dc.OwningColumn.DefaultCellStyle.BackColor;
                dc.Style.ForeColor = dc.OwningColumn.DefaultCellStyle.ForeColor;
            }
            else
            {
                dc.Style.BackColor = Color.LightGray;
                dc.Style.ForeColor = Color.DarkGray;
            }
        }
        /// <summary>
        /// Appends SELECT SCOPE_IDENTITY() and returns the identity the statement produced, as a
        /// string. ExecuteScalar reads the first result set, so sql itself must not return rows. A
        /// statement that inserts no identity row yields NULL, which comes back as an empty string.
        /// </summary>
        public static string ExecuteScalar(string sql)
        {
            string id = "";
            if (AktifProgram == (short)Program.TaltetecPos)
            {
                sql += ";SELECT SCOPE_IDENTITY()";
                try
                {
                    Poscon.Open();
                    SqlCommand cmd = new SqlCommand(sql, Poscon);
                    id = cmd.ExecuteScalar().ToString();
                    Poscon.Close();
                }
                catch
                {
                    Poscon.Close();
                    throw;
                }
            }
            else if (AktifProgram == (short)Program.TaltetecPlus)
            {
                sql += ";SELECT SCOPE_IDENTITY()";
                try
                {
                    plusCon.Open();
                    SqlCommand cmd = new SqlCommand(sql, plusCon);
                    id = cmd.ExecuteScalar().ToString();
                    plusCon.Close();
                }
                catch
                {
                    plusCon.Close();
                    throw;
                }
            }
            return id;
        }
        /// <summary>
        /// Runs the statements in list order inside one transaction. A statement containing
        /// SCOPE_IDENTITY stores its scalar in FOREGENKEY; every other statement first has the text
        /// FOREGENKEY replaced by that value. If an insert yields 42, a later "VALUES (FOREGENKEY)"
        /// runs as "VALUES (42)", so key-producing statements must precede their users. Any failure
        /// rolls back the whole list and rethrows.
        /// </summary>
        public static void ExecuteScalar(List<string> sqllist)
        {
            if (AktifProgram == (short)Program.TaltetecPos)
            {
                Poscon.Open();
                SqlTransaction islem = Poscon.BeginTransaction();
                try
                {
                    foreach (var sql in sqllist)
                    {
                        if (sql.Contains("SCOPE_IDENTITY"))
                        {
                            SqlCommand cmd = new SqlCommand(sql, Poscon, islem);
                            FOREGENKEY = cmd.ExecuteScalar().ToString();
                        }
                        else
                        {
                            SqlCommand cmd = new SqlCommand(sql.Replace("FOREGENKEY", FOREGENKEY), Poscon, islem);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    islem.Commit();
                }
                catch
                {
                    islem.Rollback();
                    throw;
                }
                finally
                {
                    Poscon.Close();
                }
            }
            else if (AktifProgram == (short)Program.TaltetecPlus)
            {
                plusCon.Open();
                SqlTransaction islem = plusCon.BeginTransaction();
                try
                {
                    foreach (var sql in sqllist)
                    {
                        if (sql.Contains("SCOPE_IDENTITY"))
                        {
                            SqlCommand cmd = new SqlCommand(sql, plusCon, islem);
                            FOREGENKEY = cmd.ExecuteScalar().ToString();
                        }
                        else
                        {
                            SqlCommand cmd = new SqlCommand(sql.Replace("FOREGENKEY", FOREGENKEY), plusCon, islem);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    islem.Commit();
                }
                catch
                {
                    islem.Rollback();
                    throw;
                }
                finally
                {
                    plusCon.Close();
                }
            }
        }
        /// <summary>
        /// Kept so the handler can be detached from DXErrorProvider's static GetErrorIcon event on
        /// the next call.
        /// </summary>
        static GetErrorIconEventHandler hataIkonu;
        /// <summary>
        /// Marks control c with message as a User1 error, shown with the uyari icon when uyari is
        /// true and hata otherwise. Since the handler is static, every User1 icon requested later
        /// follows the most recent call's choice.
        /// </summary>
        public static void UyariHataMesajiVer(System.Windows.Forms.Control c, string message, bool uyari)
        {
            // Only the latest call's handler stays on the static event.
            DXErrorProvider.GetErrorIcon -= hataIkonu;
            hataIkonu = (e =>
            {
                Image img = Properties.Resources.uyari;
                if (!uyari) img = Properties.Resources.hata;
                if (e.ErrorType == ErrorType.User1)
                {
                    e.ErrorIcon = img;
                }
            });
            DXErrorProvider.GetErrorIcon += hataIkonu;
            dxErrorProvider.SetError(c, message, ErrorType.User1);

        }

    }

    /// <summary>
    /// One choice as built by SabitDegerlerBulData, where the blank entry has id -1 and empty tip
    /// and ad.
    /// </summary>
    public class VarsayilanDegerler
    {
        public string id { get; set; }
        public string tip { get; set; }
        public string ad { get; set; }
    }
}
