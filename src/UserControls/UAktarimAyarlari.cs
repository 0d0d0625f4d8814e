/*
 * Shows four radio buttons, arranged by InitializeComponent in a six-row table, for choosing one
 * import source; rbExcel starts checked. The buttons and the fields aktif, referance and
 * dataSource are public, so other code can read the choice and keep state here.
 */
using System;
using System.Windows.Forms;

namespace PeltaRo.UserControls
{
    public partial class UAktarimAyarlari : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tbSecim;
        public System.Windows.Forms.RadioButton rbExcel;
        public System.Windows.Forms.RadioButton rbData;
        public System.Windows.Forms.RadioButton rbText;
        public System.Windows.Forms.RadioButton rbHareket;
        public bool aktif = false;
        public int referance = 0;
        public string dataSource = "";
        public UAktarimAyarlari()
        {
            // This call creates the radio buttons, so it must run before any handler touches them.
            this.InitializeComponent();
        }

        /// <summary>
        /// All four buttons share tbSecim as parent, so checking one unchecks the rest.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            rbExcel.Checked = true;
        }

        private void label4_Click(object sender, EventArgs e)
        {
            rbData.Checked = true;
        }

        private void label5_Click(object sender, EventArgs e)
        {
            rbText.Checked = true;
        }

        private void rbExcel_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbData_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbText_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
