/*
 * Hosts the Flash navigation control of the memo box and turns its two events into screen changes.
 * Starting a lesson loads the form whose class name the Flash screen supplies; going back loads
 * the main navigation.
 */
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Memobox;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.BL.Memobox
{
    public partial class MemoboxNavForm : ContentForm
    {
        public MemoboxNavForm() : base(new MemoduxNavControl())
        {
            InitializeComponent();
            ((MemoduxNavControl) EmbeddedGUIControl).FLStartLessonClick +=
                MemoboxNavForm_FLStartLessonClick;

            ((MemoduxNavControl) EmbeddedGUIControl).FLNavigateBackClick +=
                MemoboxNavForm_FLNavigateBackClick;

            // Re-enables all main frame controls when this screen is created.
            MainFrame.Instance.EnableControlsAll(true);
        }

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Home";
        }

        private void MemoboxNavForm_FLStartLessonClick(object sender, FLStartLessonClickEventArgs e)
        {
            // ObjectFactory creates the form from the class name in the event, so that name must
            // be one it can resolve.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);
        }

        private void MemoboxNavForm_FLNavigateBackClick(object sender, System.EventArgs e)
        {
            MainFrame.Instance.SetLayout(new MainNavigationForm(), false);
        }

        #region ContentForm Member

        public override string getHelpPage()
        {
            return "50";
        }

        #endregion
    }
}
