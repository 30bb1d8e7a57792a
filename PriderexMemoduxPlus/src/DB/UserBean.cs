/*
 * Wraps the current user entity and the selected series, exposing the user's settings as
 * properties and writing them through the LLBLGen entities' Save and Delete. Integer flags on the
 * entity appear as bools, nonzero meaning true. Property setters change only the entity in memory
 * until saveUserData is called. The first constructor creates and saves a new user with lesson 1
 * selected; the second wraps a loaded user and asks MemoboxAccessAdapter whether its memobox is
 * full. Lesson choices are Selectedlesson rows, kept in step by setLessons and removed together
 * with memobox entries and the user by delete.
 */
using System.Windows.Forms;
using Priderex.MemoduxPlus.DB.Memobox;
using Priderex.MemoduxPlus.DB.Schola;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB.HelperClasses;
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections;
using Priderex.MemoduxPlus.DB.EntityClasses;

namespace Priderex.MemoduxPlus.DB
{
    /// <summary>
    /// Klasse für den User (Datenbankzugriff)
    /// </summary>
    public class UserBean
    {
        // Aktuell angemeldeter User
        private UsersEntity m_oUser;

        //Aktuell ausgewählte Serie
        private SeriesEntity m_oSeries;

        /// <summary>
        /// Filled only by the constructor for an existing user; for a new user it stays false until
        /// the property is set.
        /// </summary>
        private bool m_bMemoboxIsFull;

        public UserBean(string strUserName, string strPassword, SeriesEntity oSeries)
        {
            m_oUser = new UsersEntity();
            m_oUser.Name = strUserName;
            m_oUser.Passwd = strPassword;
            m_oUser.Scholagrammarshortcut = 1;
            // The user is saved before setLessons because the new Selectedlesson rows reference
            // it.
            m_oUser.Save();
            m_oSeries = oSeries;
            List<int> oList = new List<int>();
            oList.Add(1);
            setLessons(oList);
        }

        public UserBean(UsersEntity oUser, SeriesEntity oSeries)
        {
            m_oUser = oUser;
            m_oSeries = oSeries;
            m_bMemoboxIsFull = MemoboxAccessAdapter.isMemoboxFull(this);
        }

        public string getUserName()
        {
            return m_oUser.Name;
        }

        public void setUserName(String strName)
        {
            m_oUser.Name = strName;
        }

        public int getId()
        {
            return ((int)m_oUser.Id);
        }

        public string getSeriesCode()
        {
            return m_oSeries.Code;
        }

        public string getSeriesTitle()
        {
            return m_oSeries.Title;
        }
        
        public bool Talk
        {
            // Any nonzero stored value counts as true; the setter writes only 1 or 0.
            get { return m_oUser.Talk != 0; }
            set { m_oUser.Talk = value ? 1 : 0; }
        }

        public bool Sound
        {
            get { return m_oUser.Sound != 0; }
            set { m_oUser.Sound = value ? 1 : 0; }
        }

        public int Volume
        {
            get { return m_oUser.Volume; }
            set { m_oUser.Volume = value; }
        }

        public int Translationdirection
        {
            get { return m_oUser.Translationdirection; }
            set { m_oUser.Translationdirection = value; }
        }

        public int Articulation
        {
            get { return m_oUser.Articulation; }
            set { m_oUser.Articulation = value; }
        }

        public bool MemoboxIsFull
        {
            get { return m_bMemoboxIsFull; }
            set { m_bMemoboxIsFull = value; }
        }

        public bool ScholaGrammarShortcut
        {
            get { return m_oUser.Scholagrammarshortcut != 0; }
            set { m_oUser.Scholagrammarshortcut = value ? 1 : 0; }
        }

        public void setUserPassword(String strUserPassword)
        {
            m_oUser.Passwd = strUserPassword;
        }

        public bool isPassword(String strUserPassword)
        {
            // Compares against the stored value with plain string equality.
            return (m_oUser.Passwd == strUserPassword);
        }

        //Speichern der User Activity (Persönliche Einstellungen) in der Datenbank
        //Keine Abfrage, da bei neu angelegtem User die Passwortabfrage übersprungen wird.
        public void saveUserData()
        {
            // Persists every pending property change at once.
            m_oUser.Save();
        }

        public bool isNew()
        {
            return m_oUser.IsNew;
        }

        public List<int> getLessons()
        {
            // Lesson numbers come back in the loader's order.
            IList oLessonList = ObjectLoader.loadLessons(m_oUser);
            List<int> oRetList = new List<int>();
            for (int i = 0; i < oLessonList.Count; i++)
            {
                LessonEntity oLesson = (LessonEntity)oLessonList[i];
                oRetList.Add(oLesson.Lessonnumber);
            }
            return oRetList;
            
        }

        //Setzen der LernDB.Lektionen (Personenbezogen) in der Datenbank. Falls vorhanden werden sie überschrieben
        public void setLessons(List<int> oLessonNumbers) 
        {
            // Syncs the selection against the request: if lessons 1 and 2 are selected and 2 and 3
            // are requested, the row for 1 is deleted, 3 is added and 2 stays. Requested numbers
            // that are not found in the series are not added.
            IList searchedLessonList = ObjectLoader.loadLessons(oLessonNumbers, m_oSeries.Code);
            IList userLessonList = ObjectLoader.loadLessons(m_oUser);

            for (int i = 0; i < userLessonList.Count; i++)
            {
                LessonEntity oLesson = (LessonEntity)userLessonList[i];
                if (!searchedLessonList.Contains(oLesson))
                {
                    SelectedlessonEntity oSelLesson = oLesson.Selectedlesson[0];
                    oSelLesson.Delete();
                }
            }

            for (int i = 0; i < searchedLessonList.Count; i++)
            {
                LessonEntity recLesson = (LessonEntity)searchedLessonList[i];
                if (!userLessonList.Contains(recLesson))
                {
                    SelectedlessonEntity oSelLesson = new SelectedlessonEntity();
                    oSelLesson.Lesson = recLesson;
                    oSelLesson.Users = m_oUser;
                    oSelLesson.Save();
                }
            }
        }

        //Löschen des User aus der Datenbank
        public void delete()
        {
            IList oLessonList = ObjectLoader.loadLessons(m_oUser);

            // Each entity is added to the transaction before its Delete so that all deletes commit
            // together. On any exception everything is rolled back and the exception is rethrown.
            using (Transaction oTransaction = new Transaction(System.Data.IsolationLevel.ReadCommitted, "DelUser"))
            {
                try
                {
                    for (int i = 0; i < oLessonList.Count; i++)
                    {
                        LessonEntity oLesson = (LessonEntity)oLessonList[i];
                        // More than one selection row is only logged; the loop still deletes the
                        // first one.
                        if (oLesson.Selectedlesson.Count > 1)
                        {
                            logger.Error("Fehler beim Löschen der selektierten Lektionen für einen zu löschenden Benutzer", "delete()");
                        }
                        SelectedlessonEntity oSelLesson = oLesson.Selectedlesson[0];
                        oTransaction.Add(oSelLesson);
                        oSelLesson.Delete();
                    }

                    foreach (MemoboxEntity oMemo in m_oUser.Memobox) // Memobox löschen
                    {
                        oTransaction.Add(oMemo);
                        oMemo.Delete();
                    }
                    // The user is deleted last, after the rows that depend on it.
                    oTransaction.Add(m_oUser);
                    m_oUser.Delete(); //User löschen
                    oTransaction.Commit();
                }
                catch (Exception)
                {
                    oTransaction.Rollback();
                    throw;
                }
            }
        }

        static Logger logger = Logger.getLogger(typeof(UserBean));
    }
}
