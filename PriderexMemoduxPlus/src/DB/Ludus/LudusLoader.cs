/*
 * Selects vocables from a given series, taken from a given lesson onward, and wraps each one in a
 * WordlineVocableBean. loadVocable builds one joined query running from vocable through
 * translation, lesson link, lesson and book to series. It filters the rows, fetches every match
 * without sorting and returns them as beans that carry the request arguments.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.Tools;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using System.IO;

namespace Priderex.MemoduxPlus.DB.Ludus {
    class LudusLoader {
        private static Logger logger = Logger.getLogger(typeof(LudusLoader));

        public static List<WordlineVocableBean> loadVocable(int iLessonNumber, String strSeriesCode, String strStartCharacters) {
            // Lessons numbered at or below iLessonNumber match, so 5 takes lessons 1 to 5. The series code is upper-cased and compared case-sensitively, and a null
            // code throws before any query runs.
            FieldCompareValuePredicate lessonNrPred = new FieldCompareValuePredicate(LessonFields.Lessonnumber, ComparisonOperator.LessEqual, iLessonNumber);
            FieldCompareValuePredicate seriesPred = new FieldCompareValuePredicate(SeriesFields.Code, ComparisonOperator.Equal, strSeriesCode.ToUpper());
            // In SQL LIKE each underscore matches exactly one character, so words need at least
            // five: "laufen" passes, "Haus" does not. The next predicate is negated and drops any
            // word containing a space.
            FieldLikePredicate notNounPred = new FieldLikePredicate(VocableFields.Word, "_____%");
            FieldLikePredicate articlePred = new FieldLikePredicate(VocableFields.Word, "% %", true);
            seriesPred.CaseSensitiveCollation = true;
            RelationCollection vocRelations = new RelationCollection();
            vocRelations.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
            vocRelations.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
            vocRelations.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
            vocRelations.Add(LessonEntity.Relations.BookEntityUsingBookid);
            vocRelations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
            IPredicateExpression filter = new PredicateExpression();
            filter.Add(lessonNrPred);
            filter.Add(seriesPred);
            filter.Add(notNounPred);
            filter.Add(articlePred);
            // With start characters "ab" the pattern becomes "AB%", and the case-sensitive
            // collation then matches only words stored beginning with "AB". A null or empty value
            // skips this filter.
            if (strStartCharacters != null && strStartCharacters.Length > 0) {
                FieldLikePredicate startCharPred = new FieldLikePredicate(VocableFields.Word, strStartCharacters.ToUpper() + "%");
                startCharPred.CaseSensitiveCollation = true;
                filter.Add(startCharPred);
            }
            VocableCollection allVocables = new VocableCollection();
            try {
                // A maximum of 0 fetches every match. A FileNotFoundException is logged and leaves
                // the collection empty, so the caller gets an empty list; other exceptions
                // propagate.
                allVocables.GetMulti(filter, 0, null, vocRelations);
            } catch (FileNotFoundException fnfe) {
                logger.Error(fnfe.Message, "loadVocable(int, String, String)");
            }

            List<WordlineVocableBean> allBeans = new List<WordlineVocableBean>();
            foreach (VocableEntity vocable in allVocables) {
                // Each bean receives the series code and start characters as passed, not
                // upper-cased.
                WordlineVocableBean newVo = new WordlineVocableBean(vocable, iLessonNumber, strSeriesCode, strStartCharacters);
                allBeans.Add(newVo);

            }
            return allBeans;
        }

    }
}
