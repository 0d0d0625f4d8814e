namespace PeltaRo.UserControls
{
    partial class UStok
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UStok
            // 
            this.Name = "UStok";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
