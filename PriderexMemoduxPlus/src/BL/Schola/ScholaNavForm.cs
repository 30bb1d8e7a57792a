/*
 * Hosts the Flash grammar-lesson navigation control in the main frame and turns its clicks into
 * page changes. The constructor enables all main-frame controls and subscribes three Flash events.
 * Each handler resolves a class name through ObjectFactory and passes the result to
 * MainFrame.SetLayout. Which page follows a depend click is decided by the user's quick-start flag
 * and by the selection wrappers held in the shared LearnGroupSelection singleton.
 */
using System;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.BL.Schola
{
    /// <summary>
    /// Standard main frame content class showing the flash learning modul
    /// </summary>
	public class ScholaNavForm : ContentForm
	{
		private System.ComponentModel.IContainer components;
        
        protected override void Dispose( bool disposing )
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent(){ 
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ScholaNavForm";
		}

		#region constructor, destructor

		public ScholaNavForm() : base(new ScholaNavControl())
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            MainFrame.Instance.EnableControlsAll(true);
			((ScholaNavControl)this.EmbeddedGUIControl).FLStartLessonClick += new ScholaNavControl.FLStartLessonClickEventHandler(ScholaNavForm_FLStartLessonClick);
            ((ScholaNavControl)this.EmbeddedGUIControl).FLNavigateBackClick += new ScholaNavControl.FLNavigateBackClickEventHandler(ScholaNavForm_FLNavigateBackClick);
            ((ScholaNavControl)this.EmbeddedGUIControl).FLNavigateDependClick += new ScholaNavControl.FLNavigateDependClickEventHandler(ScholaNavForm_FLNavigateDependClick);
		}
		#endregion


		public override void GetBackgroundImage(){
            BackgroundFileName = "Schola";
		}
	  
        #region visual method
        private void ScholaNavForm_FLStartLessonClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLStartLessonClickEventArgs e)
		{      
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);
		}

        private void ScholaNavForm_FLNavigateBackClick(object sender, EventArgs e)
        {
            // The target comes from NavigationHistory rather than from the event, so the back
            // button returns to whichever page was shown before, not to a fixed page.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }

        private void ScholaNavForm_FLNavigateDependClick(object sender, FLParameterisedClickEventArgs e)
        {
            // In quick-start mode any kept selection is dropped first, so the count test below is
            // then 0 and the event's own class name is used. Only an expert user with kept
            // wrappers is sent to the page built as Area + "." + Parameter[0], e.g. Area "A" and
            // parameter "B" give "A.B".
            if (DataContainer.Instance.User.ScholaGrammarShortcut)
            {
                LearnGroupSelection.Instance.ClearWrapperList();
            }
            if (LearnGroupSelection.Instance.SelectionWrapperCount > 0)
            {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.Area + "." + e.Parameter[0].ToString()), false);
            }
            else
            {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
            }
        }
        #endregion

        public override string getHelpPage()
        {
            return "46";
        }

	}
}
