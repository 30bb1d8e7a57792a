/*
 * Shows the verb-form selection screen of the inflection training, where the user picks finite or
 * infinite verbs. The constructor wires the embedded control's three events, shows the current
 * selection mode as text and decides whether the button for stored selections is visible. Each
 * verb-form handler binds the current selection to the matching set of learn groups. It first asks
 * whether to discard an existing selection made for another set, then switches to the form named
 * by the event.
 */
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.GUI.CSharp;

namespace Priderex.MemoduxPlus.BL.Schola{
	/// <summary>
	/// Summary description for SelectFinitInfinitForm.
	/// </summary>
	public class SelectFinitInfinitForm : ScholaLessons{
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
			// SelectFinitInfinitForm
			//
			this.Text = "SelectFinitInfinitForm";
		}
		#endregion
		#endregion
		/// <summary>
		/// Selektionsformular Flexionstraining - Auswahl Verbformen
		/// </summary>
		public SelectFinitInfinitForm():base(new SelectFinitInfinitControl()){
			InitializeComponent();

			MainFrame.Instance.EnableControls(false, true, true, true, true, true);
			((SelectFinitInfinitControl)EmbeddedGUIControl).FLNavigateForwardClick += new SelectFinitInfinitControl.FLNavigateForwardClickEventHandler(SelectFinitInfinitForm_FLNavigateForwardClick);
			((SelectFinitInfinitControl)EmbeddedGUIControl).FLFinitClick += new SelectFinitInfinitControl.FLFinitClickEventHandler(SelectFinitInfinitForm_FLFinitClick);
			((SelectFinitInfinitControl)EmbeddedGUIControl).FLInfinitClick += new SelectFinitInfinitControl.FLInfinitClickEventHandler(SelectFinitInfinitForm_FLInfinitClick);
			
			#region Try getting infoText on grammartype
			string strInfo = "";
	// Maps the type of the current selection to the mode text shown in the control; any other type
	// leaves the text empty.
	switch(LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectionTyp)
				    {
					case ScholaGrammarType.NEWFORMS_NEWWORDS:
						strInfo = "neue Formen und neue Wörter";
						break;
					case ScholaGrammarType.NEWFORMS_ALLWORDS:
						strInfo = "neue Formen und alle Wörter";
						break;
					case ScholaGrammarType.ALLFORMS_NEWWORDS:
						strInfo = "alle Formen und neue Wörter";
						break;
					case ScholaGrammarType.ALLFORMS_ALLWORDS:
						strInfo = "alle Formen und alle Wörter";
						break;
				}
			#endregion

			// display common information
			((SelectFinitInfinitControl)EmbeddedGUIControl).SetModus(strInfo);
			
			#region Show Selection Vocational Button?
			((SelectFinitInfinitControl)EmbeddedGUIControl).SetShowSelectionVisible(LearnGroupSelection.Instance.AllSelectionWrapper.Count > 0);
			#endregion
			
			// Resets the cursor once setup is done, since the handlers here set the wait cursor
			// before switching layouts.
			MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);
		}
		
		private void SelectFinitInfinitForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e){
			// Goes to the form whose class name the event carries, created through ObjectFactory.
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
		}

		private void SelectFinitInfinitForm_FLInfinitClick(object sender, FLParameterisedClickEventArgs e){
			MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);

			// The prompt appears only if the current selection already belongs to a different,
			// non-null learn-group set. With no set yet, or with the infinite-verb set already
			// bound, the selection is kept and no question is asked.
			if(LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups != LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs && LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups != null){
				if (DialogResult.Yes == MDMessageBox.Show(this, "Durch die Änderung der Wortart wird die vorherige Lerngruppenauswahl verworfen. Möchtest Du die vorherige Lerngruppenauswahl verwerfen?", "Lerngruppenauswahl verwerfen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)){
					// On Yes, the current selection is removed from the stored selections and its
					// chosen indices are cleared before it is rebound. On No, the handler returns,
					// leaving the screen and the old selection as they were.
					LearnGroupSelection.Instance.AllSelectionWrapper.Remove(LearnGroupSelection.Instance.CurrentSelectionWrapper);				
					LearnGroupSelection.Instance.CurrentSelectionWrapper.ClearSelectedIndices();				
				}else{
					MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);
					return;
				}
			}

			LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups = LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs;
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
		}

		private void SelectFinitInfinitForm_FLFinitClick(object sender, FLParameterisedClickEventArgs e){
			MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			// alle LearngroupSelectionItems löschen, wenn zuvor eine andere Wortart verwendet wurde.
			if(LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups != LearnGroupSelection.Instance.LearnGroupsForVerb && LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups != null){
				// Same check as the infinite branch but against the finite-verb set, so switching
				// from infinite to finite verbs with a selection in place prompts as well.
				if (DialogResult.Yes == MDMessageBox.Show(this, "Durch die Änderung der Wortart wird die vorherige Lerngruppenauswahl verworfen. Möchtest Du die vorherige Lerngruppenauswahl verwerfen?", "Lerngruppenauswahl verwerfen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)){
					LearnGroupSelection.Instance.AllSelectionWrapper.Remove(LearnGroupSelection.Instance.CurrentSelectionWrapper);				
					LearnGroupSelection.Instance.CurrentSelectionWrapper.ClearSelectedIndices();				
				}else{
					MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);
					return;
				}
			}

			// Binds the finite-verb set and then switches to the form named by the event, in the
			// same order as the infinite branch.
			LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups = LearnGroupSelection.Instance.LearnGroupsForVerb;
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
		}

		public override string getHelpPage(){
			return "11";
		}
	}
}
