/*
 * Shows the result of an inflection test. The constructor receives the counts of correct and wrong
 * answers, adds the current user's series title and passes all three to the embedded control for
 * display. The only handler moves on to the form whose class name the control reports.
 */
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Schola;

namespace Priderex.MemoduxPlus.BL.Schola{
	/// <summary>
	/// Summary description for GrammarTestingAnalysisForm.
	/// </summary>
	public class GrammarTestingAnalysisForm : ScholaLessons{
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
			// GrammarTestingAnalysisForm
			//
			this.Text = "GrammarTestingAnalysisForm";
		}
		#endregion
		#endregion

		/// <summary>
		/// Auswertung der Flexionsabfrage
		/// </summary>
		public GrammarTestingAnalysisForm(int iCorrectAnswers, int iWrongAnswers):base(new GrammarTestingAnalysisControl()){
			InitializeComponent();

			MainFrame.Instance.EnableControls(false, true, true, true, true, true);
			((GrammarTestingAnalysisControl)this.EmbeddedGUIControl).FLNavigateForwardClick += new GrammarTestingAnalysisControl.FLNavigateForwardClickEventHandler(GrammarTestingAnalysisForm_FLNavigateForwardClick);
			// The series title is taken from the user data held by DataContainer at the moment the
			// form is built.
			string strSeriesTitle = DataContainer.Instance.User.getSeriesTitle();
			
			((GrammarTestingAnalysisControl)this.EmbeddedGUIControl).DisplayAnalysis(strSeriesTitle, iCorrectAnswers, iWrongAnswers);
		}

		private void GrammarTestingAnalysisForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e){
			// Creates the next form through ObjectFactory and switches to it with false as the
			// second argument, like the other forward navigations.
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
		}
		
		public override string getHelpPage(){
			return "55";
		}
	}
}
