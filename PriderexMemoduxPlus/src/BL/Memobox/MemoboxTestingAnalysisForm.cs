/*
 * Shows the outcome of a Memobox test and decides where to go afterwards. The constructor wires
 * the lesson-end click and reads the series title and the selected lesson numbers from the shared
 * DataContainer. It then re-enables all main-frame controls and passes everything to the embedded
 * control. The click handler later navigates according to the vocable count remembered from the
 * constructor.
 */
namespace Priderex.MemoduxPlus.BL.Memobox
{
    using Priderex.MemoduxPlus.GUI.Events;
    using Priderex.MemoduxPlus.GUI.CSharp;
    using Priderex.MemoduxPlus.GUI.Flash.Memobox;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class MemoboxTestingAnalysisForm : MemoboxLessons
    {
        private IContainer components;
        /// <summary>
        /// Holds the number of vocables still in the box; only whether it is above zero matters
        /// when the lesson ends.
        /// </summary>
        private int m_iVocablesInMemobox;

        public MemoboxTestingAnalysisForm(int iCorrectVocables, int iWrongVocables, int iNotArrangedVocables, int iVocablesInMemobox) : base(new MemoboxTestingAnalysisControl())
        {
            this.InitializeComponent();
            ((MemoboxTestingAnalysisControl) this.EmbeddedGUIControl).FLLessonEndClick += new MemoboxTestingAnalysisControl.FLLessonEndClickEventHandler(this.MemoboxTestingAnalysisForm_FLLessonEndClick);
            string seriesTitle = DataContainer.Instance.User.getSeriesTitle();
            int[] selectedLectionnumbers = DataContainer.Instance.SelectedLectionnumbers.ToArray();
            this.m_iVocablesInMemobox = iVocablesInMemobox;
            MainFrame.Instance.EnableControlsAll(true);
            ((MemoboxTestingAnalysisControl) this.EmbeddedGUIControl).DisplayAnalysis(iCorrectVocables, iWrongVocables, iNotArrangedVocables, iVocablesInMemobox, seriesTitle, selectedLectionnumbers);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Text = "MemoboxAnalysisForm";
        }

        private void MemoboxTestingAnalysisForm_FLLessonEndClick(object sender, FLLessonEndClickEventArgs e)
        {
            // A count above zero returns to the previous page in the navigation history. Zero or a
            // negative count shows a message, empties the history and opens the main navigation,
            // so no earlier page is left to go back to.
            if (this.m_iVocablesInMemobox > 0)
            {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
            }
            else
            {
                MDMessageBox.Show(this, "In der Memobox befinden sich keine Vokabeln mehr, daher wird die Memobox verlassen.", "Memobox verlassen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                NavigationHistory.Instance.ClearHistory();
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject("MainNavigationForm"), false);
            }
        }
    }
}
