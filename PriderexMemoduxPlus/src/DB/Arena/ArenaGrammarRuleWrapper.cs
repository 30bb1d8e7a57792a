/*
 * Holds one arena grammar selection: a series code, a word class name and the highest chosen
 * lesson number. It turns flection rows into elements that have rule guessing either enabled or
 * disabled.
 */
using System;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;

namespace Priderex.MemoduxPlus.DB.Arena {
    public class ArenaGrammarRuleWrapper {

        private int m_iMaxLessonNumber;

        private String m_strSeriesCode="";

        private String m_strWCName="";

        public ArenaGrammarRuleWrapper(int iMaxLessonNumber, String strSeriesCode, String strWordClassName) {
            m_strSeriesCode=strSeriesCode;
            m_iMaxLessonNumber=iMaxLessonNumber;
            m_strWCName=strWordClassName;
        }

        public String getWordClassName() {
            return m_strWCName;
        }

        public ArenaFlectionElement getFlectionElement(String strClassGroupCode, VwScholaFlectionLessonEntity oFlection) {

            bool blRuleGuessEnabled=false;
            // Guessing is allowed for lessons from 1 up to the maximum, for "Pronomina" also for
            // lesson 0, but never for the form code "Nom. Sg. Gerund". For example, with maximum
            // 10 and a noun, lesson 12 gives false and lesson 4 gives true.
            if ((this.m_iMaxLessonNumber >= oFlection.Lessonnumber && (oFlection.Lessonnumber > 0 || m_strWCName.Equals("Pronomina"))) && !oFlection.Formcode.Equals("Nom. Sg. Gerund")) {
                blRuleGuessEnabled=true;
            }
            return new ArenaFlectionElement(oFlection, blRuleGuessEnabled);
            
        }

        public String SeriesCode {
            get {
                return m_strSeriesCode;
            }
        }

        public int MaxSelectedLection {
            get {
                return m_iMaxLessonNumber;
            }
        }

    }
}
