namespace PeltaRo.UserControls
{
    /// <summary>
    /// Source page for a transfer from a text file. Wizart keeps the wizard in place for this choice, so it holds nothing more.
    /// </summary>
    public partial class UText : System.Windows.Forms.UserControl
    {
        public bool aktif = false;
        public int referance = 3;
        public UText()
        {
            this.InitializeComponent();
        }
    }
}
