namespace Priderex.MemoduxPlus.GUI.Flash
{
    partial class MainNavigationControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "Navigation";
        }
        #endregion
    }
}
