/*
 * Runs an exercise in which the learner drags words into three category boxes and gets each
 * placement checked. The constructor takes three categories from the passed list by index and
 * loads one solution list per category for the highest selected lesson. It merges and shuffles
 * those lists into a single sequence, one word per page, and shows the first word. Each drop from
 * the embedded Flash control may advance the page, then marks every word in the target box "true"
 * or "false" and can play a sound. Index i of m_oSolutionsListOfLists and of
 * m_oCampusCategorieList both belong to box number i+1, so their orders must stay in step.
 */
using System;

using System.Collections.Generic;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Campus;

namespace Priderex.MemoduxPlus.BL.Campus
{
  /// <summary>
  /// Summary description for ExerciseAssignForm.
  /// </summary>
  public class ExerciseAssignForm : CampusLessons
  {
    /// <summary>
    /// Used only by the drop handler, to record the target box and the dropped word.
    /// </summary>
    private static Logger logger = Logger.getLogger(typeof(ExerciseAssignForm));

    private System.ComponentModel.IContainer components = null;

    // Initialisierungsvariablen
    private string m_strSessiontype = "";
    private string m_strTitle = "";

    /// <summary>
    /// Holds one solution list per box, filled in box order 1, 2, 3; the drop handler reaches it
    /// with the box number minus one.
    /// </summary>
    private List<List<VocableBean>> m_oSolutionsListOfLists = new List<List<VocableBean>>();
    /// <summary>
    /// Shuffled union of the three solution lists, in which each entry is one page of the exercise.
    /// </summary>
    private List<VocableBean> m_oAllVocableList;
    /// <summary>
    /// Page numbers are 1-based, so GenerateNewWord reads entry m_iActualPagenumber - 1.
    /// </summary>
    private int m_iActualPagenumber;
    private List<CampusCategorie> m_oCampusCategorieList = new List<CampusCategorie>();
    /// <summary>
    /// Overwritten in the constructor with the total word count, so the last page shows the last
    /// shuffled word.
    /// </summary>
    private int m_iNumberOfPages = 1;

    /// <summary>
    /// strIndex1 to strIndex3 must parse as integers that index CampusCategorie items in oIList; a
    /// non-numeric string, an index out of range or another item type throws before the screen is
    /// built.
    /// </summary>
    public ExerciseAssignForm(string strType, string strTitle, string strMouseMode, string strIndex1, string strIndex2, string strIndex3, System.Collections.IList oIList)
      : base(new ExerciseAssignControl())
    {
      this.m_strSessiontype = strType;
      this.m_strTitle = strTitle;

      int iFirstSubject = int.Parse(strIndex1);
      int iSecondSubject = int.Parse(strIndex2);
      int iThirdSubject = int.Parse(strIndex3);

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      ((ExerciseAssignControl)EmbeddedGUIControl).FLLessonEndClick += new ExerciseAssignControl.FLLessonEndClickEventHandler(ExerciseAssignForm_FLLessonEndClick);
      ((ExerciseAssignControl)EmbeddedGUIControl).FLDropWord += new ExerciseAssignControl.FLDropWordEventHandler(ExerciseAssignForm_FLDropWord);

      // Eine Übung wird gestartet
      // Menu-Button entsprechend setzen
      this.m_oCampusCategorieList.Clear();
      // The order of these adds fixes which category name appears over box 1, 2 and 3.
      this.m_oCampusCategorieList.Add((CampusCategorie)oIList[iFirstSubject]);
      this.m_oCampusCategorieList.Add((CampusCategorie)oIList[iSecondSubject]);
      this.m_oCampusCategorieList.Add((CampusCategorie)oIList[iThirdSubject]);


      MainFrame.Instance.EnableControls(false, true, true, false, false, true);
      // Sorting in place puts the highest lesson number last, and the three loads below read that
      // last entry; for example, a selection of {5, 2, 7} becomes {2, 5, 7} and lesson 7 is
      // loaded. An empty selection gives index -1 and throws.
      DataContainer.Instance.SelectedLectionnumbers.Sort();

      List<VocableBean> oSolutionList = new List<VocableBean>();
      // All three loads use the same lesson and series code and differ only by category; they must
      // be added in the same order as m_oCampusCategorieList.
      m_oSolutionsListOfLists.Add(CollectionServices.CopyIntoTypedList<VocableBean>(ObjectLoader.loadVocableForCampus((int)DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1],
         ResourcesLocations.GetSeriesCode(), (CampusCategorie)oIList[iFirstSubject])));
      m_oSolutionsListOfLists.Add(CollectionServices.CopyIntoTypedList<VocableBean>(ObjectLoader.loadVocableForCampus((int)DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], 
        ResourcesLocations.GetSeriesCode(), (CampusCategorie)oIList[iSecondSubject])));
      m_oSolutionsListOfLists.Add(CollectionServices.CopyIntoTypedList<VocableBean>(ObjectLoader.loadVocableForCampus((int)DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], 
        ResourcesLocations.GetSeriesCode(), (CampusCategorie)oIList[iThirdSubject])));
      
      // Solutions List
      for (int i = 0; i < 3; i++)
      {
        // A word that belongs to two categories appears twice in the combined list and therefore
        // fills two pages.
        oSolutionList.AddRange(m_oSolutionsListOfLists[i]);
      }

      m_oAllVocableList = CollectionServices.RandomizeList<VocableBean>(oSolutionList);
      this.m_iActualPagenumber = 1;
      // If all three categories return no words, the count is 0 and GenerateNewWord fails on index
      // -1.
      this.m_iNumberOfPages = m_oAllVocableList.Count;
      // The texts and counter are sent before the first word, and the first word is shown only
      // after the page number and count are set.
      this.FillLessonText();
      this.FillSubjects();
      this.DisplayVocNumber();
      this.GenerateNewWord();

      MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);
    }    

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Text = "ExerciseAssignForm";
    }
    #endregion

    /// <summary>
    /// Tells the base form which background to use for this screen.
    /// </summary>
    public override void GetBackgroundImage()
    {
      this.BackgroundFileName = "Campus";
    }

    /// <summary>
    /// Zeigt die Namen der drei Kategorien an.
    /// </summary>
    private void FillSubjects()
    {
      ((ExerciseAssignControl)EmbeddedGUIControl).FillSubjects(m_oCampusCategorieList[0].Name, m_oCampusCategorieList[1].Name, m_oCampusCategorieList[2].Name);
    }

    /// <summary>
    /// Shows the actual item count.
    /// </summary>
    private void DisplayVocNumber()
    {
        ((ExerciseAssignControl)EmbeddedGUIControl).DisplayVocNumber(m_iActualPagenumber, m_iNumberOfPages);
    }

    /// <summary>
    /// Shows on the screen which lesson the student is in at the moment
    /// </summary>
    private void FillLessonText()
    {
        ((ExerciseAssignControl)EmbeddedGUIControl).FillLessonText(m_strTitle);		
    }

    /// <summary>
    /// Calls in the FLActionScript the method to generate the actual vocable.
    /// </summary>
    private void GenerateNewWord()
    {
        ((ExerciseAssignControl)EmbeddedGUIControl).DisplayWord(m_oAllVocableList[m_iActualPagenumber - 1].getWord());
    }

    /// <summary>
    /// Creates the Array of truth elements sends it to the Flash Action script and calls the method to print the result.
    /// </summary>
    /// <param name="strDropTarget">string with the drop Target (column-number)</param>
    private void SetAssignmentStatus(string strDropTarget, List<string> oAssignmentStatusList)
    {
        ((ExerciseAssignControl)EmbeddedGUIControl).SetAssignmentStatus(strDropTarget, oAssignmentStatusList);
    }

    /// <summary>
    /// Runs when the Flash lesson-end button fires and replaces the main frame layout with an
    /// object built from a navigation history entry.
    /// </summary>
    private void ExerciseAssignForm_FLLessonEndClick(object sender, FLLessonEndClickEventArgs e)
    {
        NavigationHistory.Instance.GetPreviousPage();
        MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
    }

    /// <summary>
    /// Handles one drop from Flash; Target names the box as a string from "1" to "3", and
    /// ContentArray lists the words now in that box.
    /// </summary>
    private void ExerciseAssignForm_FLDropWord(object sender, FLDropWordEventArgs eventArgs)
    {
      logger.Info("eventArgs.Target=" + eventArgs.Target, "ExerciseAssignForm_FLDropWord");
      logger.Info("eventArgs.Word=" + eventArgs.Word, "ExerciseAssignForm_FLDropWord");
      
      // Moves to the next word only while pages remain and Flash asks for one; on the last page,
      // for example 12 of 12, the current word stays shown.
      if ((m_iActualPagenumber < m_iNumberOfPages) && (eventArgs.NextWord))
      {
        m_iActualPagenumber = m_iActualPagenumber + 1;
        DisplayVocNumber();
        GenerateNewWord();
      }

      // Überprüfung, ob die Begriffe in die darüberliegende Box passen
      List<string> oAssignmentStatusList = new List<string>();
      // A target of "2" selects index 1; a non-numeric target or one outside 1 to 3 throws.
      List<VocableBean> oSolutionList = m_oSolutionsListOfLists[int.Parse(eventArgs.Target) - 1];
      // Checks every word in the box, not only the dropped one, and produces one status per word
      // in ContentArray order.
      for (int i = 0; i < eventArgs.ContentArray.Length; i++)
      {
        bool assignmentStatus = false;
        for (int j = 0; (j < oSolutionList.Count) && !assignmentStatus; j++)
        {
          // Uses an exact, case-sensitive match, and the loop condition stops the search at the
          // first hit.
          if (eventArgs.ContentArray[i].Equals(oSolutionList[j].getWord()))
            assignmentStatus = true;
        }

        if (assignmentStatus)
          oAssignmentStatusList.Add("true");
        else
          oAssignmentStatusList.Add("false");
      }

      // Sound ausgeben, falls es eingestellt ist
      if (DataContainer.Instance.User.Sound)
      {
        // The sound depends only on the dropped word and ignores case under the current culture,
        // so it can disagree with the case-sensitive statuses above.
        bool assignmentStatus = false;
        foreach (VocableBean vocable in oSolutionList)
        {
          if (eventArgs.Word.Equals(vocable.getWord(), StringComparison.CurrentCultureIgnoreCase))
          {
            assignmentStatus = true;
          }
        }

        ((ExerciseAssignControl)EmbeddedGUIControl).PlayAnswerStateSound(assignmentStatus);
      }

      // The statuses are sent after any page advance, so Flash may already be showing the next
      // word when it receives them.
      SetAssignmentStatus(eventArgs.Target, oAssignmentStatusList);
    }

        #region Hilfe
        /// <summary>
        /// Makes the entry to the desired help topics for this class
        /// </summary>
        /// <returns>page number string</returns>
        public override string getHelpPage()
        {
            string strHelpPage;
            // Groups the session types into two help pages; any other type returns an empty
            // string.
            switch (this.m_strSessiontype)
            {
                case "AttachObjectFields":
                case "AttachWordFields":
                case "AttachWordFamilies":
                    strHelpPage = "127";
                    break;
                case "AttachPartOfSpeech":
                case "AttachPerfectCreation":
                case "AttachGenus":
                    strHelpPage = "128";
                    break;
                default:
                    strHelpPage = "";
                    break;
            }
            return strHelpPage;
        }
        #endregion

  }
}
