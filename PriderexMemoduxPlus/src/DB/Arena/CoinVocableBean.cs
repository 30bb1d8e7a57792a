/*
 * Loads the flection rows of one vocable from the VwArenaCoinFlection view and wraps each row in
 * an ArenaCoinFlectionBean. The rows are limited to one series code, a minimum lesson number and,
 * for some lesson types, a word class. The constructor only stores these filter values. The query
 * runs on the first getFlections call, and its result is kept for all later calls.
 */
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.Tools;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.Arena
{
    public class CoinVocableBean
    {
        /// <summary>
        /// Null until the first getFlections call, then the cached result of loadFlection.
        /// </summary>
        private List<ArenaCoinFlectionBean> m_oFlectionCollection;
        private readonly VocableEntity m_oVocable;
        private readonly int m_iLesson = -1;
        private readonly string m_strSeriesCode = "";
        private readonly ArenaLoader.LessonType m_eWordClass;

        private static Logger logger = Logger.getLogger(typeof (CoinVocableBean));

        public CoinVocableBean(VocableEntity oVocable, int iLesson, string strSeriesCode,
                               ArenaLoader.LessonType eWordClass)
        {
            m_oVocable = oVocable;
            m_iLesson = iLesson;
            m_strSeriesCode = strSeriesCode;
            m_eWordClass = eWordClass;
        }

        public string getVocable()
        {
            return m_oVocable.Word;
        }

        public List<ArenaCoinFlectionBean> getFlections()
        {
            // An empty result is cached too, so a vocable without matching flections is queried
            // only once.
            if (m_oFlectionCollection == null)
            {
                m_oFlectionCollection = loadFlection();
            }
            return m_oFlectionCollection;
        }

        private List<ArenaCoinFlectionBean> loadFlection()
        {
            IPredicateExpression oConstraint;

            // Lesson numbers less than or equal to m_iLesson match, so with m_iLesson 5 the
            // rows of lessons 1 to 5 are returned.
            IPredicate oLessonConstraint = new FieldCompareValuePredicate(
                VwArenaCoinFlectionFields.Lessonnumber, ComparisonOperator.LessEqual, m_iLesson);
            // The series code is upper-cased and compared with a case-sensitive collation, so an
            // input of "ab" only matches rows holding "AB".
            var oSC = new FieldCompareValuePredicate(VwArenaCoinFlectionFields.Seriescode,
                                                     ComparisonOperator.Equal, m_strSeriesCode.ToUpper());
            oSC.CaseSensitiveCollation = true;
            oConstraint = new PredicateExpression(oSC);
            oConstraint.Add(oLessonConstraint);
            oConstraint.Add(VwArenaCoinFlectionFields.Vocableid == m_oVocable.Id);

            // Only these four lesson types narrow the word class; any other type adds no word
            // class condition.
            if (m_eWordClass == ArenaLoader.LessonType.SUBSTANTIV)
            {
                oConstraint.Add(VwArenaCoinFlectionFields.Wcname ==
                                "Substantiv");
            }
            else if (m_eWordClass == ArenaLoader.LessonType.ADJEKTIV)
            {
                oConstraint.Add(VwArenaCoinFlectionFields.Wcname ==
                                "Adjektiv");
            }
            else if (m_eWordClass == ArenaLoader.LessonType.VERB_INFINITIV)
            {
                string[] arr =
                {
                    "Verb",
                    "Infinitiv"
                };
                // The range predicate matches either name, so a VERB_INFINITIV lesson takes rows
                // whose word class is Verb or Infinitiv.
                oConstraint.Add(new FieldCompareRangePredicate(VwArenaCoinFlectionFields.Wcname, arr));
            }
            else if (m_eWordClass == ArenaLoader.LessonType.PARTIZIP_GERUNDIVUM)
            {
                string[] arr =
                {
                    "Partizip",
                    "Gerundivum"
                };
                oConstraint.Add(new FieldCompareRangePredicate(VwArenaCoinFlectionFields.Wcname, arr));
            }

            var oArenaCoinFlection = new VwArenaCoinFlectionCollection();
            try
            {
                oArenaCoinFlection.GetMulti(oConstraint);
            }
            catch (System.Exception e)
            {
                // The error is logged, not rethrown, so the caller still gets a list built from
                // the collection as it stands, just as when nothing matched.
                logger.Error(e.Message, "loadFlection()");
            }
            var returnValue = new List<ArenaCoinFlectionBean>();

            foreach (VwArenaCoinFlectionEntity oFlection in oArenaCoinFlection)
            {
                returnValue.Add(new ArenaCoinFlectionBean(oFlection, m_strSeriesCode, m_iLesson));
            }
            return returnValue;
        }
    }
}
