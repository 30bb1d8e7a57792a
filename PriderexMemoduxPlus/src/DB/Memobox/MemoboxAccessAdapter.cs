/*
 * Reads and writes a user's box of wrongly answered vocables through LLBLGen collections and
 * entities. Rows are keyed by user, vocable and lesson, so one vocable can have several rows.
 * Loading groups those rows into one bean per vocable, while the 25-word limit is checked against
 * vocable ids read from the count view. Both the add and the delete path end by recomputing the
 * user's MemoboxIsFull flag from the database.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using Priderex.MemoduxPlus.Tools;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using System.Collections.Generic;

namespace Priderex.MemoduxPlus.DB.Memobox
{
    public  class MemoboxAccessAdapter
    {
        // -------------------------------------------------------------------
        #region attributes

        private static Logger logger = Logger.getLogger(typeof(MemoboxAccessAdapter));

        /// <summary>
        /// Upper bound of distinct vocable ids per user; storeWrongVocable stops adding when it is
        /// reached and isMemoboxFull reports full from it.
        /// </summary>
        private const int MAX_ROW_COUNT = 25;
        
        // -------------------------------------------------------------------

        #endregion attributes
        // -------------------------------------------------------------------
        #region public methods
		
		/// <summary>
		/// Gibt alle vorhandenen Vokabeln zurück, die für die Hauptakademie geladen sind
		/// </summary>
		/// <param name="oUser"></param>
		/// <returns></returns>
		public static IList loadVocables(UserBean oUser) {
            MemoboxCollection oCol = new MemoboxCollection();
            // alle Objekte laden, die der User loader ist
            PredicateExpression pe = new PredicateExpression(MemoboxFields.Userid == oUser.getId());
            // A failed load is only logged, so the method then returns an empty list instead of
            // throwing.
            try {
                oCol.GetMulti(pe);
            }
            catch (Exception e) {
                logger.Error(e.Message, "loadVocables(UserBean)");
            }

            // befülle eine Hashtable, die als key die vokableid und als Entry eine ArrayList
            // der dazugehörigen Lektionsinformationen enthält
            Hashtable tab = new Hashtable();
            List<MemoboxEntity> coll;
            // Groups rows by vocable id, e.g. rows (vocable 7, lesson 2) and (vocable 7, lesson 5)
            // end in one list of two entities.
            foreach (MemoboxEntity o in oCol) {
                coll = (List<MemoboxEntity>)tab[o.Vocableid];
                if (coll == null) {
                    coll = new List<MemoboxEntity>();
                    coll.Add(o);
                    tab.Add(o.Vocableid, coll);
                }
                else {
                    coll.Add(o);
                }
            }

            // neue ArrayList erstellen, die nicht pro Frage, sondern wirklich pro Frage Objekte (MemoboxVocableBean) enthält
            IList col = new ArrayList();
            // Hashtable enumeration order is not defined, so the beans come back in no particular
            // order.
            foreach (List<MemoboxEntity> list in tab.Values) {
                col.Add(new MemoboxVocableBean(list));
            }

            return col;
        }

        /// <summary>
        /// gibt die Anzahl der neu in memobox eingetragenen vokabeln zurück
        /// </summary>
        /// <param name="oVocableList"></param>
        /// <param name="oUser"></param>
        /// <returns></returns>
        public static int storeWrongVocable(IList oVocableList, UserBean oUser)
        {
            List<int> oMBIDList = getMBIDList(oUser);
            int returnValue = 0;
            // The limit is checked before each vocable against the ids already known. With 23 in
            // the box and 5 new wrong vocables, two are taken, the list reaches 25 and the rest
            // are ignored.
            for (int i = 0; i < oVocableList.Count && oMBIDList.Count < MAX_ROW_COUNT; i++)
            {
                IVocable oVocable = (IVocable)oVocableList[i];
                List<int> vokLessIDs = oVocable.getLessonIDs();
                foreach (int iLessID in vokLessIDs)
                {
                    LessonEntity oLesson = new LessonEntity(iLessID);
                    MemoboxEntity oMemobox = new MemoboxEntity();
                    // A row is added only for a user, vocable and lesson combination not yet
                    // stored, so repeating a vocable never duplicates rows. A failed save is
                    // logged and the loop goes on.
                    if(!oMemobox.FetchUsingPK(oUser.getId(), oVocable.getId(), oLesson.Id)) {
                        oMemobox.Vocableid = oVocable.getId();
                        oMemobox.Lesson = oLesson;
                        oMemobox.Userid = oUser.getId();
                        try {
                            oMemobox.Save();
                        }
                        catch (Exception e) {
                            logger.Error("Exception during save: " + e.Message, "storeWrongVocable(IList, UserBean)");
                        }
                    }
                }
                // Only ids new to the box raise the return value and the list size, so a vocable
                // already present may gain rows for further lessons without using up space.
                if (!oMBIDList.Contains(oVocable.getId()))
                {
                    oMBIDList.Add(oVocable.getId());
                    returnValue++;
                }
            }
            oUser.MemoboxIsFull = isMemoboxFull(oUser);
            return returnValue;
        }

        public static int getCount(UserBean oUser) {
            VwMemoboxCountCollection col = new VwMemoboxCountCollection();
            PredicateExpression pe = new PredicateExpression(VwMemoboxCountFields.Userid == oUser.getId());
            // Counts the user's rows in the count view by their Vocableid field; this is the
            // figure isMemoboxFull compares with the limit.
            return (int)col.GetScalar(VwMemoboxCountFieldIndex.Vocableid, null, AggregateFunction.Count, pe);
        }

        /// <summary>
        /// kann man noch Vokabeln reinpacken?
        /// </summary>
        public static bool isMemoboxFull(UserBean oUser) {
            return getCount(oUser) >= MAX_ROW_COUNT;
        }

        // auch diese Methode wird ausschließlich von storeWrongVocable aufgerufen
        private static List<int> getMBIDList(UserBean oUser) {
            VwMemoboxCountCollection oCol = new VwMemoboxCountCollection();
            PredicateExpression pe = new PredicateExpression(VwMemoboxCountFields.Userid == oUser.getId());
            try {
                // On a load error the list stays empty, so storeWrongVocable then starts from an
                // empty box.
                oCol.GetMulti(pe);
            }
            catch (Exception e) {
                logger.Error("Exception during load: " + e.Message, "getMBIDList(UserBean)");
            }
            List<int> retList = new List<int>();
            foreach (VwMemoboxCountEntity o in oCol) {
                retList.Add(o.Vocableid);
            }
            return retList;
        }

        /// <summary>
        /// löscht die übergebenen ids aus der Memobox
        /// </summary>
        public static void deleteMemoboxData(IList oMBDataList, UserBean oUser) {
            // Each bean deletes its own rows. The list must hold only MemoboxVocableBean items, or
            // the foreach cast throws InvalidCastException.
            foreach (MemoboxVocableBean oMBBean in oMBDataList) {
                oMBBean.delete();
            }
            oUser.MemoboxIsFull = isMemoboxFull(oUser);
        }
        #endregion public methods
        // -------------------------------------------------------------------
    }
    
}
