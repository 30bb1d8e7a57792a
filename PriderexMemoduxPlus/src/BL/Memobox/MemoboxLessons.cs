/*
 * Abstract base for Memobox lesson screens; it passes the content control on to LessonForms, sets
 * the window text and uses "Home" as the background file name for every subclass.
 */
using Priderex.MemoduxPlus.GUI.Flash;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.BL.Memobox
{
    public abstract class MemoboxLessons : LessonForms
    {
        public MemoboxLessons(ContentControl oFlashControl)
            : base(oFlashControl)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = "MemoboxLessons";
        }
        #region Abstract methods

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Home";
        }
        #endregion
    }
}
