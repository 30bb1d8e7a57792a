/*
 * Abstract base for campus forms: it passes the content control on to LessonForms, turns
 * SmoothEnabled off and sets the background file name to "Campus" in its GetBackgroundImage
 * override.
 */
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash.Campus;

namespace Priderex.MemoduxPlus.BL.Campus
{
    public abstract class CampusLessons : LessonForms
    {
        public CampusLessons(GUI.Flash.ContentControl oFlashControl)
            : base(oFlashControl)
        {
            InitializeComponent();
            this.SmoothEnabled = false;
        }

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Campus";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "CampusGames";
        }

        #endregion
    }
}
