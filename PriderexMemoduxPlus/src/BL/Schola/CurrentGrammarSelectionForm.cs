/*
 * Lists the learner's saved grammar learn-group selections and turns the embedded control's button
 * events into navigation. The constructor wires five control events to handlers and fills the
 * list. Each handler either shows a German message box or asks MainFrame to swap in the form whose
 * class name arrives in the event arguments, built by ObjectFactory. All handlers share the
 * LearnGroupSelection singleton, whose AllSelectionWrapper list is kept to at most six entries.
 * The control reports positions in that list as 1-based numbers.
 */
using System;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL.Schola {
    public partial class CurrentGrammarSelectionForm : ScholaLessons {

        #region Own Methods

        public CurrentGrammarSelectionForm() : base(new CurrentGrammarSelectionControl()) {
            InitializeComponent();
            MainFrame.Instance.EnableControls(false, true, true, true, true, true);
            ((CurrentGrammarSelectionControl) EmbeddedGUIControl).FLModifyClick += CurrentGrammarSelectionForm_FLNavigateParameterisedForwardClick;
            ((CurrentGrammarSelectionControl) EmbeddedGUIControl).FLRemoveClick += CurrentGrammarSelectionForm_FLRemoveClick;
            ((CurrentGrammarSelectionControl) EmbeddedGUIControl).FLLearnClick += CurrentGrammarSelectionForm_FLLearnClick;
            ((CurrentGrammarSelectionControl) EmbeddedGUIControl).FLNewSelectionClick += CurrentGrammarSelectionForm_FLNewSelectionClick;
            ((CurrentGrammarSelectionControl) EmbeddedGUIControl).FLEndClick += CurrentGrammarSelectionForm_FLEndClick;
            ((CurrentGrammarSelectionControl) EmbeddedGUIControl).SetLearnGroups();
            // Handlers here set the wait cursor before switching layout; this constructor puts
            // back the default cursor once the list is filled.
            MainFrame.SetCursor(Cursors.Default);
        }

        private void CurrentGrammarSelectionForm_FLEndClick(object sender, FLNavigateForwardClickEventArgs e) {
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }
        
        private void CurrentGrammarSelectionForm_FLNewSelectionClick(object sender, FLNavigateForwardClickEventArgs e) {
            // Blocks a seventh selection: with six saved, only the warning is shown and no
            // navigation happens.
            if(LearnGroupSelection.Instance.AllSelectionWrapper.Count == 6) {
                MDMessageBox.Show(this, "Es können maximal sechs Lerngruppenauswahlen erstellt werden.", 
                    "Zu viele Auswahlen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
            }
        }

        private void CurrentGrammarSelectionForm_FLLearnClick(object sender, FLNavigateForwardClickEventArgs e) {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // Totals the forms of every saved selection for the current series; the total is
            // passed as an argument to the target form's construction, and zero stops navigation.
            int allForms = ObjectLoader.countFormsForLearnGroups(LearnGroupSelection.Instance.AllSelectionWrapper, ResourcesLocations.GetSeriesCode());
            if (allForms > 0) {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, allForms), false);
            }
            else {
                MainFrame.SetCursor(Cursors.Default);
                MDMessageBox.Show("Für die ausgewählten Lerngruppen sind keine Formen vorhanden.",
                    "Keine Formen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CurrentGrammarSelectionForm_FLRemoveClick(object sender, FLParameterisedClickEventArgs e) {
            if(DialogResult.Yes == MDMessageBox.Show(this, "Soll die selektierte Lerngruppenauswahl wirklich gelöscht werden?",
                                                "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                // The control sends a 1-based position as text, e.g. "3" removes list index 2.
                LearnGroupSelection.Instance.RemoveWrapperAt(Convert.ToInt32(e.Parameter[0]) - 1);
                // If selections remain, the list is redrawn in place; after the last one is
                // removed, pensum selection is re-enabled and the app leaves this screen.
                if(LearnGroupSelection.Instance.AllSelectionWrapper.Count > 0) {
                    ((CurrentGrammarSelectionControl) EmbeddedGUIControl).SetLearnGroups();
                }
                else {
                    PensumSelectionForm.Instance.EnablePensumSelection(true);
                    MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
                }
            }
        }

        private void CurrentGrammarSelectionForm_FLNavigateParameterisedForwardClick(object sender, FLParameterisedClickEventArgs e) {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // Marks the chosen selection, again 1-based, as current before navigating, so it is
            // already set when the target form is built.
            LearnGroupSelection.Instance.CurrentSelectionWrapper = LearnGroupSelection.Instance.AllSelectionWrapper[Convert.ToInt32(e.Parameter[0]) - 1];
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        /// <summary>
        /// Returns this screen's fixed help page identifier.
        /// </summary>
        public override String getHelpPage() {
            return "11";
        }

        #endregion

    }
}
