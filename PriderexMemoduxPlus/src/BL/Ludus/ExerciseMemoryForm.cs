/*
 * Runs a memory card game. FillCardList picks up to ten vocables from the selected lessons and
 * gives each one a translation that no other picked vocable shares. It then shuffles the word
 * cards and translation cards into m_oAllSolutions, whose indices are the card numbers the Flash
 * movie reports. Clicks turn cards face up and collect their indices in oSelectedCardsArray. Once
 * two cards are up, the timer or a third click calls TurnBackCards, which compares their pair
 * numbers. Closing the content stops the timer, so no late tick touches the cards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Flash.Ludus;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL.Ludus
{
    public class ExerciseMemoryForm : LudusLessons
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Delays the evaluation of two face-up cards. Interval is in milliseconds, so the learner
        /// sees both cards for two seconds.
        /// </summary>
        private System.Windows.Forms.Timer m_oShowCardsTimer = new Timer();

        /// <summary>
        /// Indices into m_oAllSolutions of the cards now face up, in click order. It never holds
        /// more than two, and TurnBackCards empties it.
        /// </summary>
        private List<int> oSelectedCardsArray = new List<int>();
        
        private System.Collections.IList  m_oAllVocableList;
        
        /// <summary>
        /// One entry per card: Key is the text shown on the card and Value is the pair number
        /// shared by a word and its translation.
        /// </summary>
        List<KeyValuePair<string, int>> m_oAllSolutions = new List<KeyValuePair<string, int>>();

        #region constructor, destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)	
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ExerciseMemoryForm" ;
        }
        #endregion

        #region constructor

        public ExerciseMemoryForm() : base(new ExerciseMemoryControl())
        {
            InitializeComponent();

            ( EmbeddedGUIControl as ExerciseMemoryControl ).FLNavigateForwardClick += new ExerciseMemoryControl.FLNavigateForwardClickEventHandler(ExerciseMemoryForm_FLNavigateForwardClick);            
            ( EmbeddedGUIControl as ExerciseMemoryControl ).FLCardClicked += new ExerciseMemoryControl.FLCardClickedEventHandler(ExerciseMemoryForm_FLCardClicked);

            m_oShowCardsTimer.Interval = 2000;
            m_oShowCardsTimer.Tick += new System.EventHandler(m_oShowCardsTimer_Tick);
            
            MainFrame.Instance.EnableControls( false, true, true, true, false, true );
            ( EmbeddedGUIControl as ExerciseMemoryControl ).FillStaticTexts( "Üben mit Memory" );
            FillCardList();
            MainFrame.SetCursor(Cursors.Default);
        }
        #endregion

        #region other methods

        #region FillCardList
        public void FillCardList()
        {
            // Target number of pairs, so the game never has more than twenty cards.
            int iCardsToShow = 10; //How many card pairs do we want to show ?

            m_oAllSolutions.Clear();

            DataContainer.Instance.SelectedLectionnumbers.Sort();
            
            IList allVocables = new ArrayList();
            allVocables = ObjectLoader.loadVocable(DataContainer.Instance.SelectedLectionnumbers.ToArray(), ResourcesLocations.GetSeriesCode());
            // Shuffles the vocables so that each game draws a different subset when more than ten
            // qualify.
            m_oAllVocableList = CollectionServices.RandomizeIList(allVocables);

            List<List<string>> oListLONG = new List<List<string>>();

            List<string> oListSmall = new List<string>();

            for (int i = 0; i < m_oAllVocableList.Count; i++)
            {
                // One shuffled translation list per vocable, in the same order as
                // m_oAllVocableList, so index i names the same vocable in both lists.
                oListLONG.Add(CollectionServices.RandomizeList(((VocableBean)m_oAllVocableList[i]).getRelevantTranslationsUptoSelectedLesson()));
            }

            List<string> filteredListString = new List<string>();
            // Walks the vocables until ten have a usable translation. Vocables without one are
            // skipped, so fewer pairs result when too few qualify, and no cards at all when the
            // loader returns no vocables.
            for (int i = 0; (i < oListLONG.Count) && (filteredListString.Count < iCardsToShow); i++)
            {
                string wordTranslation = "";
                
                bool transIsUnique = false;
                // Tries this vocable's translations in their shuffled order and keeps the first
                // one that no other vocable's list contains. Example: if A has house and home and
                // B has only home, A keeps house, and B is skipped because its only translation is
                // shared.
                for (int j = 0; (j < oListLONG[i].Count) && (transIsUnique == false); j++)
                {
                    wordTranslation = oListLONG[i][j];
                    bool uniqueFound = false;
                    for (int k = 0; (k < oListLONG.Count) && (uniqueFound == false); k++)
                    {
                        if ((i != k) && (oListLONG[k].Contains(wordTranslation)))
                        {
                            uniqueFound = true;
                            wordTranslation = "";
                        }
                    }

                    if (uniqueFound == false)
                        transIsUnique = true;  
                }

                // Word and translation are always added together, so filteredListString and
                // oListSmall keep equal length and matching indices.
                if (transIsUnique) 
                {
                    filteredListString.Add(wordTranslation);
                    oListSmall.Add(((VocableBean)m_oAllVocableList[i]).getWord());
                }
            }


            List<KeyValuePair<string, int>> oListCards = new List<KeyValuePair<string, int>>();

            for (int i = 0; (i < iCardsToShow) && (i < filteredListString.Count); ++i)
            {
                // Both cards of a pair get the same Value i, which TurnBackCards compares. The
                // text is trimmed before it reaches the card.
                oListCards.Add(new KeyValuePair<string, int>(filteredListString[i].Trim(), i));
                oListCards.Add(new KeyValuePair<string, int>(oListSmall[i].Trim(), i));
            }
            
            // The shuffle fixes the layout: the position in this list is the card number used by
            // the movie's click events and by TurnToFront.
            m_oAllSolutions = CollectionServices.RandomizeList(oListCards);
            ( EmbeddedGUIControl as ExerciseMemoryControl ).GenerateCards(m_oAllSolutions.Count, 4);
        }
        #endregion

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Ludus" ;
        }

        private void m_oShowCardsTimer_Tick(object sender, EventArgs e)
        {
            m_oShowCardsTimer.Stop();
            
            TurnBackCards();
        }

        private void TurnBackCards()
        {
            // Reached only with two indices present, from the timer tick or from a third click.
            // Equal pair numbers mean a match, which is marked with the user's sound setting.
            if(m_oAllSolutions[oSelectedCardsArray[0]].Value == m_oAllSolutions[oSelectedCardsArray[1]].Value)
            {
                for (int i = 0; i < oSelectedCardsArray.Count; i++)
                (EmbeddedGUIControl as ExerciseMemoryControl).SetCorrect(oSelectedCardsArray[i],  DataContainer.Instance.User.Sound);
            }
            else
            {
                for (int i = 0; i < oSelectedCardsArray.Count; i++)
                {
                    (EmbeddedGUIControl as ExerciseMemoryControl).TurnToBack(oSelectedCardsArray[i]);
                }
            }
            // Emptying the list lets the next click start a new pair.
            oSelectedCardsArray.Clear();
        }

        private void ExerciseMemoryForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {         
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        private void ExerciseMemoryForm_FLCardClicked(object sender, FLParameterisedClickEventArgs e)
        {                        
            // The movie sends the card number as text in the first parameter.
            int iCardNumber = int.Parse(e.Parameter[0]);
            
            // A click on a card that is already face up is ignored in both branches.
            if (oSelectedCardsArray.Count < 2 && !oSelectedCardsArray.Contains(iCardNumber))
            {
                (EmbeddedGUIControl as ExerciseMemoryControl).TurnToFront(iCardNumber, m_oAllSolutions[iCardNumber].Key);
                oSelectedCardsArray.Add(iCardNumber);
                if (oSelectedCardsArray.Count > 1)
                {
                    // The second card starts the two-second wait before TurnBackCards.
                    m_oShowCardsTimer.Start();                    
                }

            }
            else if (oSelectedCardsArray.Count >= 2 && !oSelectedCardsArray.Contains(iCardNumber))
            {
                // A click on a third card ends the wait early: the open pair is evaluated now and
                // the new card starts the next pair. Example: with cards 3 and 7 up, clicking 5
                // evaluates 3 and 7 and leaves the list as [5].
                m_oShowCardsTimer.Stop();
                TurnBackCards();

                (EmbeddedGUIControl as ExerciseMemoryControl).TurnToFront(iCardNumber, m_oAllSolutions[iCardNumber].Key);
                oSelectedCardsArray.Add(iCardNumber);

            }
        }

        #region ExternalContentClose implementation
        public override bool ExternalContentClose( bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
        {
            // Stopping the timer keeps a pending tick from evaluating cards after the content
            // closes. Closing is always allowed, without a question.
            m_oShowCardsTimer.Stop();
            
            bCloseDlg = true;
            return true;
        }
        #endregion ExternalContentClose implementation

        public override string getHelpPage()
        {
            return "21";
        }
        #endregion other methods
    }
}
