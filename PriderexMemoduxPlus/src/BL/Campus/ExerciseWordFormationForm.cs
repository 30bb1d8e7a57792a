/*
 * Runs a drill on three chosen campus categories, where the user translates words built from a
 * prefix or suffix and a base word. The constructor picks three categories from the passed list by
 * index and loads the vocables of the highest selected lesson number for each. It shuffles them
 * into one list and shows the first usable word. GenerateNewWord moves forward through that list,
 * skips vocables that lack the needed prefix or suffix, and hands the parts to the embedded
 * control. Events from the control then check answers against the current translations, show hints
 * or the dictionary, advance the shared 1-based page counter, or go back to the previous page.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.BL.Campus
{
    public class ExerciseWordFormationForm : CampusLessons
    {
        /// <summary>
        /// The three chosen categories in the order of the index arguments; only the first one's
        /// campus type decides the mode, while all three names appear in the subject line.
        /// </summary>
        private List<CampusCategorie> m_oCampusCategorieList = new List<CampusCategorie>();
        /// <summary>
        /// Passed to ObjectFactory when going back, and compared with "Wordmeaning" to set the flag
        /// that goes to DisplayNewWord.
        /// </summary>
        private string m_strSessiontype = "";

        /// <summary>
        /// Shuffled vocables of all three categories; the current one is always read at
        /// m_iActualPagenumber - 1.
        /// </summary>
        private List<VocableBean> m_oAllVocableList;
        /// <summary>
        /// Translations of the current vocable, refilled by GenerateNewWord and read by the answer
        /// check; a typed answer equal to any entry counts as right.
        /// </summary>
        private List<string> m_oTranslationList = new List<string>();
        private string m_strTitle = "";
        /// <summary>
        /// 1-based position in m_oAllVocableList; it can move past the list's end when
        /// GenerateNewWord skips vocables.
        /// </summary>
        private int m_iActualPagenumber;
        /// <summary>
        /// Total vocable count, which includes vocables that GenerateNewWord may later skip.
        /// </summary>
        private int m_iNumberOfPages = 1;

        /// <summary>
        /// strIndex1 to strIndex3 must parse as integers that index CampusCategorie items in
        /// oIList, or Parse, the indexer or the cast throws; strMouseModeDummy is not read here.
        /// </summary>
        public ExerciseWordFormationForm( string strType, string strTitle, string strMouseModeDummy,
            string strIndex1, string strIndex2, string strIndex3, IList oIList)
            : base(new Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl())
        {
            m_strTitle = strTitle;
            m_strSessiontype = strType;
            int iPos1 = Int32.Parse(strIndex1);
            int iPos2 = Int32.Parse(strIndex2);
            int iPos3 = Int32.Parse(strIndex3);
            // Required for Win Form Designer support
            //
            InitializeComponent();

            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).FLLessonNextClick += new Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl.FLLessonNextClickEventHandler(ExerciseWordFormationForm_FLLessonNextClick);
            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).FLLessonEndClick += new Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl.FLLessonEndClickEventHandler(ExerciseWordFormationForm_FLLessonEndClick);
            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).FLCheckAnswer += new Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl.FLCheckAnswerEventHandler(ExerciseWordFormationForm_FLCheckAnswer);
            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).FLShowHelp += new Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl.FLShowHelpEventHandler(ExerciseWordFormationForm_FLShowHelp);
            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).FLOpenDictionaryClick += new Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl.FLOpenDictionaryClickEventHandler(ExerciseWordFormationForm_FLOpenDictionaryClick);
            // The order matters: element 0 sets the exercise mode in FillSubject and
            // GenerateNewWord.
            m_oCampusCategorieList.Clear();
            m_oCampusCategorieList.Add((CampusCategorie)oIList[iPos1]);
            m_oCampusCategorieList.Add((CampusCategorie)oIList[iPos2]);
            m_oCampusCategorieList.Add((CampusCategorie)oIList[iPos3]);

            // create the vocable list on the basis of the selection, randomize it and
            // store it in the dataset
            DataContainer.Instance.SelectedLectionnumbers.Sort();
            // SelectedLectionnumbers was sorted in place just before, so its last element is the
            // highest lesson number, and each category loads vocables for that lesson only; an
            // empty selection gives index -1 and the lookup throws. If two index arguments are
            // equal, that category's vocables are added twice.
            List<VocableBean> listHelp = new List<VocableBean>();
            listHelp.AddRange(CollectionServices.CopyIntoTypedList<VocableBean>(ObjectLoader.loadVocableForCampus(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode(), (CampusCategorie)oIList[iPos1])));
            listHelp.AddRange(CollectionServices.CopyIntoTypedList<VocableBean>(ObjectLoader.loadVocableForCampus(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode(), (CampusCategorie)oIList[iPos2])));
            listHelp.AddRange(CollectionServices.CopyIntoTypedList<VocableBean>(ObjectLoader.loadVocableForCampus(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode(), (CampusCategorie)oIList[iPos3])));

            // With no vocables the count is 0, so GenerateNewWord never enters its loop and goes
            // straight back to the previous page.
            m_oAllVocableList = CollectionServices.RandomizeList<VocableBean>(listHelp);
            m_iActualPagenumber = 1;
            m_iNumberOfPages = m_oAllVocableList.Count;

            // display form and create new words
            FillLessonText();
            // The title, subject and counter are sent before GenerateNewWord, which may replace
            // the whole layout when no usable vocable exists.
            FillSubject();
            DisplayVocNumber();
            GenerateNewWord();
            MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);
            MainFrame.Instance.EnableControls(false, true, true, false, false, true);
        }

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Campus";
        }

        private void FillLessonText()
        {
            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).FillLessonText(m_strTitle);
        }

        /// <summary>
        /// Builds the subject line from the first category's type and the three names, e.g. type 8
        /// with names A, B, C gives "Suffix: A, B, C"; any type other than 7, 8 or 9 gives just the
        /// names.
        /// </summary>
        private void FillSubject()
        {
            string strActualWorldMemoryType = "";
            switch (m_oCampusCategorieList[0].getCampusType())
            {
                case CampusCategorie.s_iPREFIX:
                    strActualWorldMemoryType = "Präfix: ";
                    break;
                case CampusCategorie.s_iSUFFIX:
                    strActualWorldMemoryType = "Suffix: ";
                    break;
                case CampusCategorie.s_iSIMPLEX:
                    strActualWorldMemoryType = "Wortart: ";
                    break;
                default:
                    strActualWorldMemoryType = "";
                    break;
            }
            strActualWorldMemoryType = strActualWorldMemoryType + m_oCampusCategorieList[0].Name + ", " + m_oCampusCategorieList[1].Name + ", " + m_oCampusCategorieList[2].Name;
            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).FillSubject(strActualWorldMemoryType);
        }

        private void DisplayVocNumber()
        {
            ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).DisplayVocNumber(m_iActualPagenumber, m_iNumberOfPages);
        }

        private void GenerateNewWord()
            // takes the vocable at position PageNumber - 1 in the vocable list and randomizes its translations.
            // After that the part wich fits the criteria (prefix xor suffix xor word) is selected
            // as new affix. Depending on all generated informations the session word is displyed
            // by calling DisplayNewWord
        {
            // actual words and translations
            string strType1 = "";
            string strType2 = "";
            string strWord1 = "";
            string strWord2 = "";
            string strTranslation = "";
            bool bDisplaySolution = false;
            bool bOK = false;

            // The loop runs while page - 1 is a valid index and stops at the first vocable that
            // supplies the parts the mode needs.
            while (!bOK && m_oAllVocableList.Count >= m_iActualPagenumber)
            {
                // randomizes the translations of the vocable at position PageNumber - 1
                VocableBean oVocableBean = m_oAllVocableList[m_iActualPagenumber - 1];
                m_oTranslationList.Clear();
                // The translations are reshuffled for each vocable tried; their order does not
                // change the answer check, which compares against every entry.
                m_oTranslationList.AddRange(CollectionServices.RandomizeList<string>(oVocableBean.getAllTranslationWords()));
                // strTranslation holds the vocable's own word, not one of its translations, and
                // goes to DisplayNewWord as such.
                strTranslation = oVocableBean.getWord();

                // Type 7 needs a prefix; the prefix comes first and the base word second, so
                // strType1/strWord1 is always the left part of the shown word, as with type 8
                // below.
                if (m_oCampusCategorieList[0].getCampusType().Equals(CampusCategorie.s_iPREFIX) && !object.ReferenceEquals(oVocableBean.getPrefix(), null))
                {
                    // for Prefix
                    strType1 = "Präfix";
                    strType2 = "Wortbasis";
                    strWord1 = ((PrefixEntity)oVocableBean.getPrefix()).Name;
                    strWord2 = oVocableBean.getSimplex().getWord();
                    bOK = true;
                }

                if (m_oCampusCategorieList[0].getCampusType().Equals(CampusCategorie.s_iSUFFIX) && !object.ReferenceEquals(oVocableBean.getSuffix(), null))
                {
                    // for Suffix
                    strType1 = "Wortbasis";
                    strType2 = "Suffix";
                    strWord1 = oVocableBean.getSimplex().getWord();
                    strWord2 = ((SuffixEntity)oVocableBean.getSuffix()).Name;
                    bOK = true;
                }

                // for wordcategory
                if (m_oCampusCategorieList[0].getCampusType().Equals(CampusCategorie.s_iSIMPLEX))
                {
                    // random between prefix and suffix
                    if (Randomizer.Instance.Next(2) == 1)
                    { // for Prefix
                        if (!object.ReferenceEquals(oVocableBean.getPrefix(), null))
                        {
                            strType1 = "Präfix";
                            strType2 = "Wortbasis";
                            strWord1 = ((PrefixEntity)oVocableBean.getPrefix()).Name;
                            strWord2 = oVocableBean.getSimplex().getWord();
                            bOK = true;
                        }
                        else // for Suffix
                            if (!object.ReferenceEquals(oVocableBean.getSuffix(), null))
                            {
                                strType1 = "Wortbasis";
                                strType2 = "Suffix";
                                strWord1 = oVocableBean.getSimplex().getWord();
                                strWord2 = ((SuffixEntity)oVocableBean.getSuffix()).Name;
                                bOK = true;
                            }
                    }
                    else
                        if (!object.ReferenceEquals(oVocableBean.getSuffix(), null))
                        {
                            // for Suffix
                            strType1 = "Wortbasis";
                            strType2 = "Suffix";
                            strWord1 = oVocableBean.getSimplex().getWord();
                            strWord2 = ((SuffixEntity)oVocableBean.getSuffix()).Name;
                            bOK = true;
                        }
                        else
                            if (!object.ReferenceEquals(oVocableBean.getPrefix(), null))
                            {
                                // for Prefix
                                strType1 = "Präfix";
                                strType2 = "Wortbasis";
                                strWord1 = ((PrefixEntity)oVocableBean.getPrefix()).Name;
                                strWord2 = oVocableBean.getSimplex().getWord();
                                bOK = true;
                            }
                }
                // The flag depends only on the session type, so it is the same on every pass
                // through the loop.
                if (m_strSessiontype == "Wordmeaning")
                {
                    bDisplaySolution = true;
                }
                else
                {
                    bDisplaySolution = false;
                }

                // An unusable vocable is skipped by advancing the page; the loop ends once the
                // page passes the list's count.
                if (!bOK)
                {
                    m_iActualPagenumber++;
                }
            }
            if (bOK)
            {
                ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).DisplayNewWord(strType1, strType2, strWord1, strWord2, strTranslation, bDisplaySolution, DataContainer.Instance.User.Sound);
            }
            else
            {
                // No usable vocable at or after the current page: the form returns to the previous
                // page and passes along the session type.
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage(), m_strSessiontype) , false);
            }
        }

        private void ExerciseWordFormationForm_FLLessonEndClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLLessonEndClickEventArgs e)
        {
            // The value of this first call is discarded; the page for the layout comes from the
            // second call, and no session type is passed here.
            NavigationHistory.Instance.GetPreviousPage();
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }

        private void ExerciseWordFormationForm_FLLessonNextClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLParameterisedClickEventArgs e)
        {
            // "words" in Parameter[0] moves to the next vocable; any other value goes back to the
            // previous page.
            if (e.Parameter[0].Equals("words"))
            {
                // Incremented before GenerateNewWord, which may skip further or navigate away once
                // the list is used up.
                m_iActualPagenumber++;
                DisplayVocNumber();
                GenerateNewWord();
            }
            else
            {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage(), m_strSessiontype), false);
            }

        }

        private void ExerciseWordFormationForm_FLCheckAnswer(object sender, Priderex.MemoduxPlus.GUI.Events.FLCheckAnswerEventArgs eventArgs)
            // displays if the answer was right or wrong
        {
            string[] sAnswers = eventArgs.Answers;
            bool bOK = false;
            // Only the first answer is used; it is trimmed and lowercased, while list entries are
            // only lowercased, so a stored "house" matches a typed " House "; the loop stops at
            // the first match.
            for (int i = 0; i < m_oTranslationList.Count && !bOK; i++)
            {
                if (m_oTranslationList[i].ToLower() == sAnswers[0].Trim().ToLower())
                {
                    bOK = true;
                }
            }

            if (bOK)
            {
                ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).ActivateForwardButton(m_iActualPagenumber == m_iNumberOfPages, DataContainer.Instance.User.Sound);
            }
            else
            {
                ((Priderex.MemoduxPlus.GUI.Flash.Campus.ExerciseWordFormationControl)EmbeddedGUIControl).SetTranslationStatus(false, DataContainer.Instance.User.Sound);
            }
        }

        private void ExerciseWordFormationForm_FLShowHelp(object sender, Priderex.MemoduxPlus.GUI.Events.FLShowHelpEventArgs eventArgs)
            // Creates the hint dialog for a given part of the translation
        {
            string strWord = eventArgs.Word;
            string strPart = "";
            string strTranslation = "";
            // Uses the same current vocable that GenerateNewWord displayed, so the part asked for
            // should be one it showed.
            VocableBean oVocableBean = m_oAllVocableList[m_iActualPagenumber - 1];

            // The requested part name decides the hint; any name other than the three checked
            // leaves part and translation empty.
            if (strWord == "Präfix")
            {
                // for Prefix
                strPart = ((PrefixEntity)oVocableBean.getPrefix()).Name;
                strTranslation = ((PrefixEntity)oVocableBean.getPrefix()).Translation;
            }
            else
                if (strWord == "Wortbasis")
                {
                    // for simplex
                    strPart = oVocableBean.getSimplex().getWord();
                    IList oTransList = oVocableBean.getSimplex().getTranslations();
                    // Each translation row adds all its existing words, and the length test on the
                    // growing string decides whether a separator is put in front.
                    foreach (TranslationBean oTranslationRow in oTransList)
                    {
                        if (strTranslation.Length > 0)
                        {
                            strTranslation = strTranslation + "; ";
                        }

                        foreach (string strTranslationWord in oTranslationRow.getAllExistingTranslations())
                        {
                            if (strTranslation.Length > 0 && !strTranslation.EndsWith("; "))
                            {
                                strTranslation = strTranslation + ", ";
                            }
                            strTranslation = strTranslation + strTranslationWord;
                        }
                    }
                }
                else
                    if (strWord == "Suffix")
                    {
                        // for Suffix
                        strPart = ((SuffixEntity)oVocableBean.getSuffix()).Name;
                        strTranslation = ((SuffixEntity)oVocableBean.getSuffix()).Translation;
                    }

            // create the WordFormationHelp form and display the hint
            WordFormationHelpForm HelpForm = new WordFormationHelpForm();
            // DisplayHelp fills the form before ShowDialog, which blocks with this form as owner
            // until the hint is closed.
            HelpForm.DisplayHelp(strWord, strPart, strTranslation);
            HelpForm.ShowDialog(this);
            HelpForm.Dispose();
        }

        private void ExerciseWordFormationForm_FLOpenDictionaryClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLParameterisedClickEventArgs e)
        {
            DictionaryForm DF = new DictionaryForm();
            // The search text is set and the search handler is called directly, so results are
            // loaded before the modal dictionary opens.
            DF.SetSearchVocable(e.Parameter[0]);
            DF.DictionaryForm_FLSearchVocableClick(sender, new SearchVocableEventArgs(e.Parameter[0]));
            DF.ShowDialog(this);
            DF.Dispose();
        }


        public override string getHelpPage()
        {
            // Help page id returned as a string.
            return "62";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			//
			// ExerciseWordFormationForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ExerciseWordFormationForm";
        }
        #endregion

        #region Attribute
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Disposes the designer container when called from Dispose, then leaves the rest to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // clean up the used resources
            if (disposing)
            {
                if (!(components == null))
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
