/*
 * Shows the result screen of a timed arena exercise. The constructor converts the result values,
 * which arrive as plain objects, to ints and strings. It reads the selected lesson numbers from
 * the shared DataContainer and hands everything to the embedded Flash control in a single
 * DisplayAnalysis call. It then re-enables all menu controls and subscribes to the control's
 * lesson-end click. That click sends the learner either to the memobox navigation form, when the
 * user's memobox is full, or back to the page recorded in the navigation history.
 */
using System;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Flash.Arena;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.BL.Arena
{
        /// <summary>
        /// A Form which displays the analysis of a timed arena exercise.
        /// </summary>
        public class ArenaAnalysisWithTimeForm : ArenaLessons
        {
                /// <summary>
                /// Generates a new instance of a ArenaAnalysisWithTimeForm.
                /// </summary>
                /// <param name="oRightAnswers">The number of right answers.</param>
                /// <param name="oWrongAnswers">The number of wrong answers.</param>
                /// <param name="oNotArranged">The number of not arranged Vocables in this Lesson.</param>
                public ArenaAnalysisWithTimeForm(
                        object oRightAnswers,
                        object oWrongAnswers,
                        object oNotArranged,
                        object oTimeLimit,
                        object oNeededTime,
                        object oLessonText)
                        : base(new ArenaAnalysisWithTimeControl())
                {
                        //
                        // Required for Windows Form Designer support
                        //
                        InitializeComponent();
                        ((ArenaAnalysisWithTimeControl)EmbeddedGUIControl).FLLessonEndClick += new Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaAnalysisWithTimeControl.FLLessonEndClickEventHandler(ArenaAnalysisWithTimeForm_FLLessonEndClick);

                        // Convert.ToInt32 turns a null argument into 0, parses a numeric string
                        // such as "7" into 7, and throws FormatException on a string that is not a
                        // number, so a bad value fails here before anything is displayed.
                        int iRightAnswers = Convert.ToInt32(oRightAnswers);
                        int iWrongAnswers = Convert.ToInt32(oWrongAnswers);
                        int iNotArranged = Convert.ToInt32(oNotArranged);
                        String strTimeLimit = Convert.ToString(oTimeLimit);
                        String strNeededTime = Convert.ToString(oNeededTime);
                        String strLessonText = Convert.ToString(oLessonText);

                        // The lesson numbers come from the shared DataContainer singleton, not
                        // from the constructor arguments, so they reflect whatever selection is
                        // current when the form is built.
                        int[] tmpLessons = DataContainer.Instance.SelectedLectionnumbers.ToArray();

                        ((ArenaAnalysisWithTimeControl)EmbeddedGUIControl).DisplayAnalysis(
                                iRightAnswers,
                                iWrongAnswers,
                                iNotArranged,
                                strTimeLimit,
                                strNeededTime,
                                strLessonText,
                                tmpLessons);

                        // Menue
                        MainFrame.Instance.EnableControlsAll(true);
                }

                #region Events

                /// <summary>
                /// Is performed when the user clicked the lesson end button.
                /// </summary>
                /// <param name="sender">The object which generated this event. Defaults to: this</param>
                /// <param name="e">Specific arguments</param>
                void ArenaAnalysisWithTimeForm_FLLessonEndClick(object sender, FLLessonEndClickEventArgs e)
                {
                        // A full memobox blocks further exercises: the learner first sees the
                        // message and is then switched to the memobox navigation form instead of
                        // returning to the previous page.
                        if (DataContainer.Instance.User.MemoboxIsFull)
                        {
                                MDMessageBox.Show(this, "In der Memobox befinden sich mehr als 25 Vokabeln. Lerne zunächst die Vokabeln in der Memobox, bevor du weitere Übungen bearbeitest.", "Die Memobox ist voll.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // The form is created by name through ObjectFactory; this branch
                                // passes true as the second SetLayout argument, while the normal
                                // return below passes false.
                                MainFrame.Instance.SetLayout(ObjectFactory.GetObject("Memobox.MemoboxNavForm"), true);

                        }
                        else
                        {
                                // Returns to whatever page NavigationHistory reports as the
                                // previous one, created by name through ObjectFactory.
                                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
                        }
                }

                #endregion


                /// <summary>
                /// Overrides the base class's help lookup; the returned string identifies the help
                /// page shown for this screen.
                /// </summary>
                public override string getHelpPage()
                {
                        return "48";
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
                        // explicit Dispose, while the base class is always called so it can
                        // release the embedded control.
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
                        this.Text = "ArenaAnalysisWithTimeForm";
                }
                #endregion
        }
}
