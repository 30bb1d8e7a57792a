/*
 * Loads, on first request, the inflected forms of one vocable for the word-line game. The
 * constructor fixes the vocable, a minimum lesson number, a series code and optional start
 * characters. getFlections builds one filter from these values, queries the flection view once
 * through LLBLGen and caches the resulting beans once the query succeeds, so later calls return
 * the same list.
 */
namespace Priderex.MemoduxPlus.DB.Ludus
{
    using Priderex.MemoduxPlus.DB.CollectionClasses;
    using Priderex.MemoduxPlus.DB.EntityClasses;
    using Priderex.MemoduxPlus.DB.HelperClasses;
    using Priderex.MemoduxPlus.Tools;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using System;
    using System.Collections.Generic;

    internal class WordlineVocableBean
    {
        private int m_iLesson = -1;
        private List<LudusWordlineFlectionBean> m_oFlectionCollection;
        private static Logger logger = Logger.getLogger(typeof(WordlineVocableBean));
        private VocableEntity m_oVocable;
        private string m_strSeriesCode = "";
        private string m_strStartCharacters = "";

        public WordlineVocableBean(VocableEntity oVocable, int iLesson, string strSeriesCode, string strStartCharacters)
        {
            this.m_oVocable = oVocable;
            this.m_iLesson = iLesson;
            this.m_strSeriesCode = strSeriesCode;
            this.m_strStartCharacters = strStartCharacters;
        }

        public string getVocable()
        {
            return this.m_oVocable.Word;
        }

        public List<LudusWordlineFlectionBean> getFlections()
        {
            // The result is cached even when it is empty, so a query that matched nothing is
            // not run again for this bean; a failed query is retried on the next call.
            if (this.m_oFlectionCollection == null)
            {
                List<LudusWordlineFlectionBean> list = this.loadFlection();
                if (list == null)
                {
                    return new List<LudusWordlineFlectionBean>();
                }
                this.m_oFlectionCollection = list;
            }
            return this.m_oFlectionCollection;
        }

        private List<LudusWordlineFlectionBean> loadFlection()
        {
            IPredicateExpression filter = new PredicateExpression();
            // Only flections from lessons numbered at or below m_iLesson qualify.
            IPredicate predicate = new FieldCompareValuePredicate((IEntityField) VwVocableFlectionFields.Lessonnumber, ComparisonOperator.LessEqual, this.m_iLesson);
            FieldCompareValuePredicate predicate3 = new FieldCompareValuePredicate((IEntityField) VwVocableFlectionFields.Seriescode, ComparisonOperator.Equal, this.m_strSeriesCode.ToUpper());
            // The true argument negates the match, so flections that contain a space are dropped.
            // The next pattern needs at least five characters, so "amo" is excluded while "amare"
            // passes.
            IPredicate predicate4 = new FieldLikePredicate((IEntityField) VwVocableFlectionFields.Flection, "% %", true);
            IPredicate predicate5 = new FieldLikePredicate((IEntityField) VwVocableFlectionFields.Flection, "_____%");
            // The series code is uppercased and compared case-sensitively, so it matches only
            // stored codes written in uppercase.
            predicate3.CaseSensitiveCollation = true;
            filter.Add(predicate3);
            filter.Add(predicate);
            filter.Add(predicate4);
            filter.Add(predicate5);
            filter.Add(VwVocableFlectionFields.Vocableid == this.m_oVocable.Id);
            // Null or empty start characters add no prefix filter. Otherwise "am" becomes the
            // case-sensitive pattern "AM%", so only flections stored with a leading uppercase AM
            // are returned.
            if ((this.m_strStartCharacters != null) && (this.m_strStartCharacters.Length > 0))
            {
                FieldLikePredicate predicate6 = new FieldLikePredicate((IEntityField) VwVocableFlectionFields.Flection, this.m_strStartCharacters.ToUpper() + "%");
                predicate6.CaseSensitiveCollation = true;
                filter.Add(predicate6);
            }
            VwVocableFlectionCollection vwVocables = new VwVocableFlectionCollection();
            try
            {
                vwVocables.GetMulti(filter);
            }
            catch (Exception exception)
            {
                // A failed query is only logged, and the method returns null so that nothing is
                // cached; callers never see the exception.
                logger.Error(exception.Message, "loadFlection()");
                return null;
            }
            List<LudusWordlineFlectionBean> list = new List<LudusWordlineFlectionBean>();
            foreach (VwVocableFlectionEntity entity in vwVocables)
            {
                list.Add(new LudusWordlineFlectionBean(entity));
            }
            return list;
        }
    }
}
