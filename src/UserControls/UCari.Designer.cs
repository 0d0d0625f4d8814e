namespace PeltaRo.UserControls
{
    partial class UCari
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
            // UCari
            // 
            this.Name = "UCari";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
