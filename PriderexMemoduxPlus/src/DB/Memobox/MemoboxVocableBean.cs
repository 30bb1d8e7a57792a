/*
 * Wraps all memobox entries a learner holds for one vocable, across lessons, as a single vocable
 * bean. The constructor gathers each entry's lesson number into the base lesson constraint, and
 * delete() removes every entry.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;

namespace Priderex.MemoduxPlus.DB.Memobox
{
    public class MemoboxVocableBean : VocableBean
    {
        private static Priderex.MemoduxPlus.Tools.Logger logger = Priderex.MemoduxPlus.Tools.Logger.getLogger(typeof(MemoboxVocableBean));

        private List<MemoboxEntity> m_oMBList;

        /// <summary>
        /// Requires a non-empty list whose entries share one vocable. The first entry supplies the
        /// vocable and the series code, and lesson numbers keep the list's order.
        /// </summary>
        public MemoboxVocableBean(List<MemoboxEntity> oMBList) : base(oMBList[0].Vocable) {
            this.m_oMBList = oMBList;
            List<int> lectionNumbers = new List<int>();
            foreach (MemoboxEntity me in this.m_oMBList) {
                lectionNumbers.Add(me.Lesson.Lessonnumber);
            }
            base.setLessonConstraint(lectionNumbers.ToArray(), oMBList[0].Lesson.Book.Series.Code, false);
            this.m_aLessons = lectionNumbers.ToArray();
            this.m_bLoadLessonDepending = true;
        }

        /// <summary>
        /// Deletes this vocable from memobox
        /// </summary>
        public void delete()
        {
            foreach (MemoboxEntity me in this.m_oMBList)
            {
                // A failed delete is only logged, so the remaining entries are still tried and the
                // box may end up only partly emptied.
                try
                {
                    me.Delete();
                }catch(Exception ex){
                    MemoboxVocableBean.logger.Error("Vocable "+ this.getWord() +" : "+ex.Message, "delete()");
                }
            }
        }
    }
}
