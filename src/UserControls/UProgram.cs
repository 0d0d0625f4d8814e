using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace PeltaRo.UserControls
{
    /// <summary>
    /// Chooses the target program. rbTaltetecPos starts checked in the designer.
    /// </summary>
    public partial class UProgram : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tbSecim;
        public System.Windows.Forms.RadioButton rbTaltetecPos;
        public System.Windows.Forms.RadioButton rbTaltetecPlus;
        public bool aktif = false;
        public int referance = 4;
        public UProgram()
        {
            this.InitializeComponent();
        }

        public void rbTaltetecPos_Click(object sender, EventArgs e)
        {
            Util.Poscon = BaglantiKur("TaltetecPosWin.exe.config");
        }

        public void rbTaltetecPlus_Click(object sender, EventArgs e)
        {
            Util.plusCon = BaglantiKur("Toyaplus.exe.config");
        }

        /// <summary>
        /// Reads the connection string of the target program's config file in the program folder,
        /// opens and closes it, and sets Util.baglantiVar to whether that worked.
        /// </summary>
        private SqlConnection BaglantiKur(string configDosyasi)
        {
            Util.baglantiVar = false;
            string yol = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configDosyasi);
            if (!File.Exists(yol))
                return null;
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = yol }, ConfigurationUserLevel.None);
            // machine.config adds its own entries (LocalSqlServer under Mono): only the file's own counts.
            var makine = ConfigurationManager.ConnectionStrings.Cast<ConnectionStringSettings>().Select(c => c.Name).ToList();
            var ayar = config.ConnectionStrings.ConnectionStrings.Cast<ConnectionStringSettings>()
                .FirstOrDefault(c => !makine.Contains(c.Name));
            if (ayar == null)
                return null;
            var baglanti = new SqlConnection(ayar.ConnectionString);
            try
            {
                baglanti.Open();
                baglanti.Close();
                Util.baglantiVar = true;
            }
            catch
            {
            }
            return baglanti;
        }
    }
}
