namespace PeltaRo.UserControls
{
    /// <summary>
    /// Page for the transfer of all data. Wizart keeps the wizard in place for this choice, so it holds nothing more.
    /// </summary>
    public partial class UTumData : System.Windows.Forms.UserControl
    {
        public bool aktif = false;
        public int referance = 6;
        public UTumData()
        {
            this.InitializeComponent();
        }
    }
}
