/*
 * Lets the learner pick the learning groups for a grammar exercise, working on the current
 * selection wrapper held by the LearnGroupSelection singleton. The constructor subscribes to three
 * Flash-control events. It then sends the control a mode label taken from the selection type, a
 * word-class label taken from the first learning group, the visibility of the show-selection
 * option, the groups themselves and the indices selected earlier. The word-class switch also sets
 * m_bVerb, which the back handler later uses to pick its target. Applying stores the chosen
 * indices and registers the wrapper, discarding restores the first stored wrapper, and both then
 * open the form named in the event.
 */
using System;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Schola;

namespace Priderex.MemoduxPlus.BL.Schola
{
        /// <summary>
        /// A Form which lets the user choose the learning groups for a grammar exercise.
        /// </summary>
        public class LearnGroupSelectionForm : ScholaLessons
        {
                /// <summary>
                /// Set once in the constructor: true for "Verb" and for any word-class name not
                /// listed there, false for "Adjektiv", "Substantiv" and "Pronomina".
                /// </summary>
                private bool m_bVerb;

                /// <summary>
                /// Generates a new instance of a LearnGroupSelectionForm.
                /// </summary>
                public LearnGroupSelectionForm()
                        : base(new LearnGroupSelectionControl())
                {
                        InitializeComponent();
                        MainFrame.Instance.EnableControls(false, true, true, true, true, true);

                        ((LearnGroupSelectionControl)EmbeddedGUIControl).FLApplySelectionForwardClick += new LearnGroupSelectionControl.FLApplySelectionForwardClickEventHandler(LearnGroupSelectionForm_FLApplySelectionForwardClick);
                        ((LearnGroupSelectionControl)EmbeddedGUIControl).FLDiscardSelectionForwardClick += new LearnGroupSelectionControl.FLDiscardSelectionForwardClickEventHandler(LearnGroupSelectionForm_FLDiscardSelectionForwardClick);
                        ((LearnGroupSelectionControl)EmbeddedGUIControl).FLNavigateBackClick += new LearnGroupSelectionControl.FLNavigateBackClickEventHandler(LearnGroupSelectionForm_FLNavigateBackClick);

                        // When the selection type matches none of the four cases, SetModus
                        // receives this initial value unchanged.
                        String strModus = "";
                        switch (LearnGroupSelection.Instance.CurrentSelectionWrapper.SelectionTyp)
                        {
                                case ScholaGrammarType.NEWFORMS_NEWWORDS:
                                        strModus = "neue Formen und neue Wörter";
                                        break;
                                case ScholaGrammarType.NEWFORMS_ALLWORDS:
                                        strModus = "neue Formen und alle Wörter";
                                        break;
                                case ScholaGrammarType.ALLFORMS_NEWWORDS:
                                        strModus = "alle Formen und neue Wörter";
                                        break;
                                case ScholaGrammarType.ALLFORMS_ALLWORDS:
                                        strModus = "alle Formen und alle Wörter";
                                        break;
                        }
                        ((LearnGroupSelectionControl)EmbeddedGUIControl).SetModus(strModus);

                        String strWordClass = "";
                        // Only the first learning group is inspected, so the wrapper must hold at
                        // least one group or indexing at 0 throws; every group is assumed to share
                        // that word class.
                        switch (LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups[0].getWordClassName())
                        {
                                case "Adjektiv":
                                        strWordClass = "Adjektiv";
                                        m_bVerb = false;
                                        break;
                                case "Verb":
                                        strWordClass = "Verb (finit)";
                                        m_bVerb = true;
                                        break;
                                case "Substantiv":
                                        strWordClass = "Substantiv";
                                        m_bVerb = false;
                                        break;
                                case "Pronomina":
                                        strWordClass = "Pronomen";
                                        m_bVerb = false;
                                        break;
                                // Any name not matched above is labelled as an infinite verb and
                                // counts as a verb for back navigation.
                                default:
                                        strWordClass = "Verb (infinit)";
                                        m_bVerb = true;
                                        break;
                        }
                        ((LearnGroupSelectionControl)EmbeddedGUIControl).SetWordClass(strWordClass);

                        ((LearnGroupSelectionControl)EmbeddedGUIControl).SetShowSelectionVisible(LearnGroupSelection.Instance.AllSelectionWrapper.Count > 0);
                        ((LearnGroupSelectionControl)EmbeddedGUIControl).ShowLearnGroups(LearnGroupSelection.Instance.CurrentSelectionWrapper.AllWordClassLearnGroups);
                        ((LearnGroupSelectionControl)EmbeddedGUIControl).SetSelectedLearnGroupIndices(LearnGroupSelection.Instance.CurrentSelectionWrapper.getAllSelectedIndices());

                        // Resets the cursor once the control is filled; the event handlers below
                        // switch to the wait cursor before navigating away.
                        MainFrame.SetCursor(Cursors.Default);
                }

                #region Events

                /// <summary>
                /// Is performed when the user navigates back.
                /// </summary>
                void LearnGroupSelectionForm_FLNavigateBackClick(object sender, FLParameterisedClickEventArgs e)
                {
                        MainFrame.SetCursor(Cursors.WaitCursor);
                        // The special back target is used only for verb word classes, and only
                        // when there are learning groups for both infinite and finite verbs. The
                        // form name is then built as e.Area, a dot, and the first event parameter,
                        // which must exist. In every other case the back target is the class named
                        // in the event.
                        if (m_bVerb
                                && LearnGroupSelection.Instance.LearnGroupsForInfinitVerbs.Count > 0
                                && LearnGroupSelection.Instance.LearnGroupsForVerb.Count > 0)
                        {
                                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.Area + "." + e.Parameter[0].ToString()), false);
                        }
                        else
                        {
                                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
                        }
                }

                /// <summary>
                /// Is performed when the user discards the selection and goes on.
                /// </summary>
                void LearnGroupSelectionForm_FLDiscardSelectionForwardClick(object sender, FLNavigateForwardClickEventArgs e)
                {
                        // Discarding makes the first stored wrapper current again;
                        // AllSelectionWrapper must hold at least one entry, or indexing at 0
                        // throws.
                        LearnGroupSelection.Instance.CurrentSelectionWrapper = LearnGroupSelection.Instance.AllSelectionWrapper[0];
                        MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
                }

                /// <summary>
                /// Is performed when the user applies the selection and goes on.
                /// </summary>
                void LearnGroupSelectionForm_FLApplySelectionForwardClick(object sender, FLParameterisedClickEventArgs e)
                {
                        // An empty parameter array means no group was chosen; the learner gets an
                        // error message and stays on this form.
                        if (e.Parameter.Length > 0)
                        {
                                MainFrame.SetCursor(Cursors.WaitCursor);
                                // The indices are stored on the current wrapper before it is added
                                // to the list, so the stored wrapper keeps this selection.
                                LearnGroupSelection.Instance.CurrentSelectionWrapper.SetSelectedIndices(e.Parameter);
                                LearnGroupSelection.Instance.AddSelectionWrapper(LearnGroupSelection.Instance.CurrentSelectionWrapper);
                                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
                        }
                        else
                        {
                                MDMessageBox.Show(this, "Es wurden zu wenig Lerngruppen ausgewählt. Bitte wähle mindestens eine Lerngruppe aus.", "Zu wenige Lerngruppen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                }

                #endregion

                /// <summary>
                /// Overrides the base class's help lookup; the returned string identifies the help
                /// page for this screen.
                /// </summary>
                public override string getHelpPage()
                {
                        return "11";
                }

                #region Designer
                /// <summary>
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.IContainer components = null;

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        // Standard dispose pattern: the designer container is released only on an
                        // explicit Dispose, and the base class is always called.
                        if (disposing && (components != null))
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                        components = new System.ComponentModel.Container();
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Text = "LearnGroupSelectionForm";
                }
                #endregion
        }
}
