/*
 * Shows the lessons of the chosen category on the campus background and navigates from there.
 * Starting a lesson creates the form named by the event, passing the event's first parameter, and
 * switches to it. Going back recreates whatever page the navigation history reports as the
 * previous one.
 */
using System;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Campus;

namespace Priderex.MemoduxPlus.BL.Campus{

	/// <summary>
	/// Summary description for LearnCategoryLessonsNavForm.
	/// </summary>
	public class LearnCategoryLessonsNavForm : ContentForm{
		#region auto generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			//
			// LearnCategoryLessonsNavForm
			//
			this.Text = "LearnCategoryLessonsNavForm";
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Showlessonsliste des gewählten Kategorienamens.
		/// </summary>
		public LearnCategoryLessonsNavForm():base(new LearnCategoryLessonsNavControl()){
			// Required for Windows Form Designer support
			InitializeComponent();

			((LearnCategoryLessonsNavControl)this.EmbeddedGUIControl).FLStartLessonParameterisedClick += new LearnCategoryLessonsNavControl.FLStartLessonParameterisedClickEventHandler(LearnCategoryLessonsNavForm_FLStartLessonParameterisedClick);
			((LearnCategoryLessonsNavControl)this.EmbeddedGUIControl).FLNavigateBackClick += new LearnCategoryLessonsNavControl.FLNavigateBackClickEventHandler(LearnCategoryLessonsNavForm_FLNavigateBackClick);

			// Resets the cursor to default once the form is ready, undoing a wait cursor such as
			// the one the start-lesson handler sets.
			MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);
			MainFrame.Instance.EnableControls(false, true, true, true, true, true);
		}
		
		public override void GetBackgroundImage(){
			// Selects the campus background image by name.
			BackgroundFileName = "Campus";
			return;
		}

		private void LearnCategoryLessonsNavForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e){
			MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			// The first event parameter is handed to ObjectFactory together with the class name,
			// and this layout switch passes true where the back navigation passes false.
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, e.Parameter[0]), true);
		}

		private void LearnCategoryLessonsNavForm_FLNavigateBackClick(object sender, EventArgs e){
			// The previous page comes from the shared NavigationHistory, so going back returns to
			// the screen recorded before this one, not to a fixed screen.
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}
		
		public override string getHelpPage(){
			return "127";
		}
	}
}
