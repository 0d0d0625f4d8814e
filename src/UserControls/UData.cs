namespace PeltaRo.UserControls
{
    /// <summary>
    /// Source page for a transfer from another database. Wizart keeps the wizard in place for this choice, so it holds nothing more.
    /// </summary>
    public partial class UData : System.Windows.Forms.UserControl
    {
        public bool aktif = false;
        public int referance = 2;
        public UData()
        {
            this.InitializeComponent();
        }
    }
}
