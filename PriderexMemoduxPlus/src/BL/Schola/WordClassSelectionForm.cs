/*
 * Lets the user pick the word class for a grammar test in Flash. From that pick it either opens
 * the learning-group pages (expert mode) or fills the selection itself and jumps straight to form
 * selection (quick start). All state is shared through the LearnGroupSelection singleton: the
 * current wrapper gets the word-class groups, and AllSelectionWrapper collects the wrappers used
 * for the form count. The quick-start choice is kept in m_bShortcut while the page is open. It is
 * copied into the user's saved data only when one of the two navigate handlers runs, before they
 * branch on it.
 */
using System;
using System.Collections.Generic;

using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.GUI.CSharp;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL.Schola
{

	/// <summary>
	/// Flash chart for wordclass selection in schola grammar
	/// </summary>
	public class WordClassSelectionForm : ScholaLessons
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// True means quick start, that is expert mode off; the Flash switch is always sent the
        /// inverse.
        /// </summary>
        private bool m_bShortcut; 

        #region constructor, destructor,..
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
            this.Text = "WordClassSelectionForm";
        }

        /// <summary>
        /// Before the first click, the constructor sends Flash several values: the text of the
        /// current selection type, and which word classes to show, with verbs shown when either
        /// verb or infinite-verb groups exist. It also sends whether the return-to-selection button
        /// is visible and the expert switch from the saved user setting.
        /// </summary>
        public WordClassSelectionForm()
			: base (new WordClassSelectionControl()) {
            InitializeComponent();
            // Eingabe General
			MainFrame.Instance.EnableControls(false, true, true, true, true, true);

            // Axtion-Handler
            ((WordClassSelectionControl)this.EmbeddedGUIControl).FLNavigateForwardClick += new WordClassSelectionControl.FLNavigateForwardClickEventHandler(WordClassSelectionForm_FLNavigateForwardClick);
            ((WordClassSelectionControl)this.EmbeddedGUIControl).FLNavigateParameterisedForwardClick += new WordClassSelectionControl.FLNavigateParameterisedForwardClickEventHandler(WordClassSelectionForm_FLNavigateParameterisedForwardClick);
            ((WordClassSelectionControl)this.EmbeddedGUIControl).FLNavigateDependClick += new WordClassSelectionControl.FLNavigateDependClickEventHandler(WordClassSelectionForm_FLNavigateDependClick);

            ((WordClassSelectionControl)this.EmbeddedGUIControl).FLExpertClick += new WordClassSelectionControl.FLExpertClickEventHandler(WordClassSelectionForm_FLExpertClick);

            // Aktuelles Lernziel ans Flashmovie übermitteln

            String strModus="";
            // A selection type outside the four cases leaves the text empty.
            switch (LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectionTyp) {
                case ScholaGrammarType.NEWFORMS_NEWWORDS:
                    strModus="neue Formen und neue Wörter";
                    break;
                case ScholaGrammarType.NEWFORMS_ALLWORDS:
                    strModus="neue Formen und alle Wörter";
                    break;
                case ScholaGrammarType.ALLFORMS_NEWWORDS:
                    strModus="alle Formen und neue Wörter";
                    break;
                case ScholaGrammarType.ALLFORMS_ALLWORDS:
                    strModus="alle Formen und alle Wörter";
                    break;
            }
            ((WordClassSelectionControl)this.EmbeddedGUIControl).SetModus(strModus);
            
            // Welche Wortarten sollen überhaupt sichtbar sein ?
            ((WordClassSelectionControl)this.EmbeddedGUIControl).SetVisibleWordClasses(LearnGroupSelection.Instance.LearnGroupsForAdjective.Count>0, LearnGroupSelection.Instance.LearnGroupsForPronoun.Count>0, LearnGroupSelection.Instance.LearnGroupsForSubstantiv.Count>0, (LearnGroupSelection.Instance.LearnGroupsForVerb.Count>0 || LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs.Count>0));

            // Soll der Button zu "Lerngruppenauswahl" sichtbar sein?

            ((WordClassSelectionControl)this.EmbeddedGUIControl).SetShowSelectionVisible(LearnGroupSelection.Instance.AllSelectionWrapper.Count>0);


            // Experten-Modus - Shortcut für Flash setzen
            m_bShortcut = DataContainer.Instance.User.ScholaGrammarShortcut;
            ((WordClassSelectionControl)this.EmbeddedGUIControl).SelectExpertMode(!m_bShortcut);

            MainFrame.SetCursor(Cursors.Default);
            
		}
		#endregion

        /// <summary>
        /// Parameter[0] carries the new expert state as text that Convert.ToBoolean must parse,
        /// such as "True" or "False"; any other text throws FormatException.
        /// </summary>
        private void WordClassSelectionForm_FLExpertClick(object sender, FLParameterisedClickEventArgs e) {
            // Wenn klein gestellt: einmal die aktuelle Selection und die generelle Seletion löschen: Sagen ob das sein soll !!
            m_bShortcut = !Convert.ToBoolean( e.Parameter[0]);
            // The user is asked only when turning quick start on while wrappers are kept. Without
            // wrappers, or when switching back to expert mode, the flag just flips.
            if (m_bShortcut && LearnGroupSelection.Instance.AllSelectionWrapper.Count>0) {
                if(DialogResult.Yes==MDMessageBox.Show(this, "Wenn der Expertenmodus ausgeschaltet wird, wird die aktuelle Lerngruppenauswahl verworfen. Fortfahren ?", "Lerngruppenauswahl entfernen", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    LearnGroupSelection.Instance.ClearWrapperList();
                    ((WordClassSelectionControl)this.EmbeddedGUIControl).SetShowSelectionVisible(LearnGroupSelection.Instance.AllSelectionWrapper.Count>0);
                }
                else {
                    // Declining restores expert mode both in the field and in Flash, so the kept
                    // selection and the switch stay consistent.
                    m_bShortcut=false;
                    ((WordClassSelectionControl)this.EmbeddedGUIControl).SelectExpertMode(!m_bShortcut);
                }
            }
            
        }

        /// <summary>
        /// Handles the verb word class, which may have both finite and infinite learning groups.
        /// </summary>
        private void WordClassSelectionForm_FLNavigateDependClick(object sender, FLParameterisedClickEventArgs e) {

			MainFrame.SetCursor(Cursors.WaitCursor);
			// Saving comes first because the branch below reads the user's setting, not the field,
			// so an unsaved switch would be ignored.
			if (m_bShortcut!=DataContainer.Instance.User.ScholaGrammarShortcut) {
                DataContainer.Instance.User.ScholaGrammarShortcut=m_bShortcut;
                DataContainer.Instance.User.saveUserData();
            }


            if(!DataContainer.Instance.User.ScholaGrammarShortcut) {    // kein Schnellstart
			
                // Zu Verben: wenn infinite Ziele vorhanden, mit auswählen lassen!
                if (LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs.Count>0 && LearnGroupSelection.Instance.LearnGroupsForVerb.Count>0) {
					// In expert mode with both verb and infinite groups, the event's own target
					// page is shown and the current wrapper is left unchanged.
					MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
					return;
				}
                // Otherwise exactly one kind is set on the current wrapper, with infinite groups
                // taking precedence, before the page named by Parameter[1] opens. As for the other
                // word classes, a selection of another word class is discarded only on request.
                List<LearnGroupBean> oNewWordClassGroup=(LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs.Count>0) ? LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs : LearnGroupSelection.Instance.LearnGroupsForVerb;
                if (LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups!=null && LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups!=oNewWordClassGroup) {
                    MainFrame.SetCursor(Cursors.Default);
                    if(DialogResult.Yes==MDMessageBox.Show(this, "Durch die Änderung der Wortart wird die vorherige Lerngruppenauswahl verworfen. Möchtest Du die vorherige Lerngruppenauswahl verwerfen?", "Lerngruppenauswahl verwerfen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                        LearnGroupSelection.Instance.AllSelectionWrapper.Remove(LearnGroupSelection.Instance.CurrentSelectionWrapper);
                        LearnGroupSelection.Instance.CurrentSelectionWrapper.ClearSelectedIndices();
                    }
                    else return;
                }
                if (LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs.Count>0) {
                    LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups=LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs;
                }
                else {
                    LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups=LearnGroupSelection.Instance.LearnGroupsForVerb;
                }
                
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.Area  + "." +  e.Parameter[1].ToString()), false);
            }
            else {

                /* Fall Schnellstart:
                 * 
                 * Das Top-Level und das dato aktuelle Lernziel werden zusammengefasst zum LearnGroupSelection-Wrapper hinzugefügt
                 * Danach des ggf. inifinite Ziel  ACHTUNG: das verursacht das Löschen der selectedLernziele des aktuellen
                 * 
                 * - Alle Formen werden für alle im Wrapper vorhandenen ausgewählten ziele geladen
                 * Falls es überhaupt Formen gibt, wird die Formauswahl ohne Lernzielbildschirme direkt geöffnet.
                 * sonst:  Fehlermeldung
                 * 
                 * Für das Top-Level und den evtl. vorhandenen Infinitiv muss jedesmal das Lernziel geändert werden, da ja 
                 * mehrere Wrapper für die verschiedenen Lernziele notwendig sind
                 * 
                 */


                // Schnellstart

                // Wenn verb und infinitiv vorhanden
                LearnGroupSelectionWrapper oWrapper;
                // Quick start fills the wrappers itself. The current wrapper gets all verb groups
                // selected and is added to the collection. An extra wrapper with the same lessons
                // and selection type carries the infinite groups, because one wrapper holds one
                // group list.
                if (LearnGroupSelection.Instance.LearnGroupsForVerb.Count>0) {

                    // ausgewählte Lernziele zuordnen und dazugehörigen Wrapper hinzufügen

                    LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups=LearnGroupSelection.Instance.LearnGroupsForVerb;
                    LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectAllLearnGroups();
                    LearnGroupSelection.Instance.AddSelectionWrapper(LearnGroupSelection.Instance.CurrentSelectionWrapper);


                    if (LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs.Count>0) { 
                        // unter bestehender Annahme, dass Verben immer mit infinitiven Verben zusmmenkommen : oWrapper bildet einen Wrapper-Aufruf mit der Infinitiv-Lernzielauswahl und zeitsparender Auswahl
                        oWrapper =new LearnGroupSelectionWrapper(LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectedLections,LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs,LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectionTyp);
                        oWrapper.SelectAllLearnGroups();
                        LearnGroupSelection.Instance.AddSelectionWrapper(oWrapper);
                    } 
                }
                else if (LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs.Count>0) {
                    // die oberste entspricht dem infinitivderivate
                    // ausgewählte Lernziele zuordnen und dazugehörigen Wrapper hinzufügen
                    LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups=LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs;
                    // With only infinite groups, the current wrapper takes them instead. With
                    // neither kind, no wrapper is added and the count below only sees earlier
                    // wrappers.
                    LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectAllLearnGroups();
                    LearnGroupSelection.Instance.AddSelectionWrapper(LearnGroupSelection.Instance.CurrentSelectionWrapper);
                }




			    // Loop: Alle Formen sollen ermittelt werden, um zu sehen ob etwas da ist.
                int iFormCount = ObjectLoader.countFormsForLearnGroups(LearnGroupSelection.Instance.AllSelectionWrapper, ResourcesLocations.GetSeriesCode());
                

                // The total over every wrapper decides the next step. With forms, e.g. 40, the
                // page Area + "." + Parameter[2] is built with 40 as its constructor argument.
                // With 0, a warning is shown and the page stays.
                if (iFormCount>0) {
					MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.Area  + "." +  e.Parameter[2].ToString(), new Object[] {iFormCount}) , false);
				}
				else {
					MainFrame.SetCursor(Cursors.Default);
					MDMessageBox.Show("Für die ausgewählte Wortart sind in den ausgewählten Lektionen keine Formen vorhanden.", "Keine Formen",  MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
            }
        }

        /// <summary>
        /// Handles nouns, pronouns and adjectives, with the same save-then-branch order as the verb
        /// handler.
        /// </summary>
        private void WordClassSelectionForm_FLNavigateParameterisedForwardClick(object sender, FLParameterisedClickEventArgs e) {
            
            MainFrame.SetCursor(Cursors.WaitCursor);
            if (m_bShortcut!=DataContainer.Instance.User.ScholaGrammarShortcut) {
                DataContainer.Instance.User.ScholaGrammarShortcut=m_bShortcut;
                DataContainer.Instance.User.saveUserData();
            }

            List<LearnGroupBean> oNewWordClassGroup=null;
            // Parameter[0] names the word class; any other value leaves the group list null.
            switch (e.Parameter[0]) {
                case "Substantiv":
                    oNewWordClassGroup=LearnGroupSelection.Instance.LearnGroupsForSubstantiv;
                    break;
                case "Pronomen":
                    oNewWordClassGroup=LearnGroupSelection.Instance.LearnGroupsForPronoun;
                    break;
                case "Adjektiv" :
                    oNewWordClassGroup=LearnGroupSelection.Instance.LearnGroupsForAdjective;
                    break;
            }

            // Die Logik hat Vortritt vor der Darstellung !!
            // Wenn nicht des shortcut Modus da ist ein Check notwendig ob die vorherige Auswahl geändert werden kann ("vergessen werden" soll). Wenn sonders dann: keine Aktion
            if (!DataContainer.Instance.User.ScholaGrammarShortcut && LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups!=null && LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups!=oNewWordClassGroup) { // trifft zu wenn nich der shortcut Modus da ist ein Check notwendig ob die vorherige Auswahl geändert werden kann ("vergessen werden" soll). Wenn sonders dann: keine Aktion
                
                // The prompt is reached only in expert mode when the wrapper already had a
                // different group list; != compares list references. The wait cursor is reset
                // first so the dialog does not appear with it.
                MainFrame.SetCursor(Cursors.Default);
                if(DialogResult.Yes==MDMessageBox.Show(this, "Durch die Änderung der Wortart wird die vorherige Lerngruppenauswahl verworfen. Möchtest Du die vorherige Lerngruppenauswahl verwerfen?", "Lerngruppenauswahl verwerfen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) { // Abwürgen verhindern
                    // Accepting drops the current wrapper from the collection, gives it the new
                    // list and clears its selected indices, so no choice from the old word class
                    // carries over. Declining returns with everything unchanged.
                    LearnGroupSelection.Instance.AllSelectionWrapper.Remove(LearnGroupSelection.Instance.CurrentSelectionWrapper); // entfernt den Eintrag wenn vorhanden
                    LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups=oNewWordClassGroup; // neuer Wortart im aktuellen wrapper oder in den neuen wrapper hängen
                    LearnGroupSelection.Instance.CurrentSelectionWrapper.ClearSelectedIndices();
                }
                else return; // Hier Abbruch
            
            }
            else { // trifft zu wenn der Shortcutmodus gewählt ist oder die neue WortArt gleichgeblieben ist.
                // In quick start, on a first pick, or with the same list, the new list is set
                // without asking.
                LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups=oNewWordClassGroup; // neuer Wortart im aktuellen wrapper oder in den neuen wrapper hängen
            }


            // Expert mode opens the event's target page so the groups can be chosen by hand.
            if (!DataContainer.Instance.User.ScholaGrammarShortcut) {
                MainFrame.SetCursor(Cursors.Default);
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
            }
            else {

                // Schnellstart: werden nicht die verben direkt hier angezeigt ergibt das Fehler. Berücksichtigen wo ein Wrapper zur Selektion hinzugefügt werden muss, wo nicht !
                LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectAllLearnGroups();
                // Quick start selects every group, adds the wrapper and counts forms over all
                // wrappers. A positive count, e.g. 12, is passed to the page Area + "." +
                // Parameter[1]; zero gives the same warning as for verbs.
                LearnGroupSelection.Instance.AddSelectionWrapper(LearnGroupSelection.Instance.CurrentSelectionWrapper);

                int iFormCount = ObjectLoader.countFormsForLearnGroups(LearnGroupSelection.Instance.AllSelectionWrapper, ResourcesLocations.GetSeriesCode());
                
                if (iFormCount>0) {
                    MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.Area  + "." +  e.Parameter[1].ToString(), new Object[] {iFormCount}) , false);
                }
                else {
                    MainFrame.SetCursor(Cursors.Default);
                    MDMessageBox.Show("Für die ausgewählte Wortart sind in den ausgewählten Lektionen keine Formen vorhanden.", "Keine Formen",  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
		}

        /// <summary>
        /// Plain forward navigation that changes neither the selection nor the saved quick-start
        /// setting.
        /// </summary>
        private void WordClassSelectionForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e) {
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
		}

        public override string getHelpPage()
        {
            return "11";
        }

        
	}


}
