#pragma warning disable 1591

namespace Priderex.MemoduxPlus.GUI.Flash
{
    partial class PensumSelectionControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AXShockwaveFlash.Size = new System.Drawing.Size(220, this.Height);
            this.AXShockwaveFlash.Location = m_oLocationFlash;
        }

        #endregion
    }
}

#pragma warning restore 1591
