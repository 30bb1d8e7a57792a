/*
 * Provides static database access for the arena exercises through LLBLGen entity collections and
 * stored-procedure callers. Vocable queries walk from vocable through translation, Trans2Les,
 * lesson and book to series and word class. They filter on lesson number, on the series code in
 * upper case and on a word-class name, then wrap each entity in a bean for the GUI. Count methods
 * call a stored procedure and read OUT_COUNT from the first row, giving 0 when no row comes back.
 * A FileNotFoundException during loading is logged and leaves an empty result, so callers get
 * empty lists rather than that exception.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data;
using Priderex.MemoduxPlus.DB.StoredProcedureCallerClasses;
using System.IO;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.DB.Arena
{
        /// <summary>
        /// All members are static and the class keeps no state beyond its logger, so methods can be
        /// called in any order.
        /// </summary>
        public class ArenaLoader
        {
                /// <summary>
                /// A single logger shared by all methods; each error entry names the method it came
                /// from.
                /// </summary>
                private static Logger logger = Logger.getLogger(typeof(ArenaLoader));

                #region Vokabel-Coins

                /// <summary>
                /// The numeric values are fixed. Both verb kinds select the word class "Verb" in
                /// loadVocable and differ only in the form names countForms sends to the procedure.
                /// </summary>
                public enum LessonType
                {
                        SUBSTANTIV = 0,
                        ADJEKTIV = 1,
                        VERB_INFINITIV = 2,
                        PARTIZIP_GERUNDIVUM = 3
                }

                /// <summary>
                /// Lädt die Vokabeln für die entsprechende Lektion und gibt diese als Liste von CoinVocableBean-Wrappern zurück.
                /// </summary>
                public static List<CoinVocableBean> loadVocable(int iLessonNumber, string strSeriesCode, LessonType eWordClass)
                {
                        // LessEqual matches lessons at or below the given number, so 5 selects
                        // lessons 1 to 5, not lesson 5 alone.
                        IPredicate predLesson = new FieldCompareValuePredicate(LessonFields.Lessonnumber, ComparisonOperator.LessEqual, iLessonNumber);
                        // The code is upper-cased and then compared with case-sensitive collation,
                        // so the stored codes must be upper case to match; a null code throws at
                        // ToUpper.
                        FieldCompareValuePredicate predSeries = new FieldCompareValuePredicate(SeriesFields.Code, ComparisonOperator.Equal, strSeriesCode.ToUpper());
                        predSeries.CaseSensitiveCollation = true;

                        // Sprung von den Vokabeln zu den Series
                        RelationCollection relCollection = new RelationCollection();
                        // These relations must join each table to the next in this chain, so that
                        // the lesson and series predicates can reach tables not directly related
                        // to vocables.
                        relCollection.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
                        relCollection.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
                        relCollection.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
                        relCollection.Add(LessonEntity.Relations.BookEntityUsingBookid);
                        relCollection.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);

                        IPredicateExpression filter = new PredicateExpression();
                        filter.Add(predLesson); //Lektionenfilter
                        filter.Add(predSeries); //Seriesnfilter

                        //Relation vom choice zum wordclass -> Überführung des String in die Zahl
                        // The default branch is reached only by a cast value outside 0 to 3, such
                        // as (LessonType)7; it logs the value and returns an empty list without
                        // querying.
                        switch (eWordClass)
                        {
                                case LessonType.SUBSTANTIV:
                                        filter.Add(WordclassFields.Name == "Substantiv");
                                        break;
                                case LessonType.ADJEKTIV:
                                        filter.Add(WordclassFields.Name == "Adjektiv");
                                        break;
                                case LessonType.VERB_INFINITIV:
                                case LessonType.PARTIZIP_GERUNDIVUM:
                                        filter.Add(WordclassFields.Name == "Verb");
                                        break;
                                default:
                                        logger.Error("WordClass-String for coin exercise unknown : " + eWordClass, "loadVocable(int, String, String)");
                                        return new List<CoinVocableBean>();
                        }
                        // Added after the switch because every surviving case filters on
                        // WordclassFields, which needs this join.
                        relCollection.Add(VocableEntity.Relations.WordclassEntityUsingWordclassid);

                        VocableCollection voc = new VocableCollection();
                        try
                        {
                                // Passing 0 as the row limit asks for all matching vocables, with
                                // no sort order given.
                                voc.GetMulti(filter, 0, null, relCollection);
                        }
                        catch (FileNotFoundException fnf)
                        {
                                logger.Error(fnf.Message, "loadVocable(int, String, String)");
                        }

                        List<CoinVocableBean> lArenaVocables = new List<CoinVocableBean>();
                        foreach (VocableEntity vocable in voc)
                        {
                                // Each bean also receives the query parameters, so it knows the
                                // lesson, series and word class it was loaded for.
                                CoinVocableBean entry = new CoinVocableBean(vocable, iLessonNumber, strSeriesCode, eWordClass);

                                lArenaVocables.Add(entry);
                        }
                        return lArenaVocables;
                }

                /// <summary>
                /// Counts the forms available for the coin exercise of the given lesson and word class.
                /// </summary>
                /// <param name="iLessonNumber"></param>
                /// <param name="strSeriesCode"></param>
                /// <param name="eWordClass"></param>
                /// <returns></returns>
                public static int countForms(int iLessonNumber, string strSeriesCode, LessonType eWordClass)
                {
                        // The enum is mapped to a word class and two form names. For example
                        // PARTIZIP_GERUNDIVUM gives "Verb", "Partizip" and "Gerundivum", while
                        // single-form classes pass "#empty#" as the second form name.
                        string wordClass = "";
                        string wordForm = "";
                        string nextWordForm = "";

                        switch (eWordClass)
                        {
                                case LessonType.SUBSTANTIV:
                                        wordClass = "Substantiv";
                                        wordForm = "Substantiv";
                                        nextWordForm = "#empty#";
                                        break;
                                case LessonType.ADJEKTIV:
                                        wordClass = "Adjektiv";
                                        wordForm = "Adjektiv";
                                        nextWordForm = "#empty#";
                                        break;
                                case LessonType.VERB_INFINITIV:
                                        wordClass = "Verb";
                                        wordForm = "Verb";
                                        nextWordForm = "Infinitiv";
                                        break;
                                case LessonType.PARTIZIP_GERUNDIVUM:
                                        wordClass = "Verb";
                                        wordForm = "Partizip";
                                        nextWordForm = "Gerundivum";
                                        break;
                                default:
                                        logger.Error("WordClass-String for coin exercise unknown : " + eWordClass, "countForms(int, String, String)");
                                        // -1 separates an unknown lesson type from a real count of
                                        // 0.
                                        return -1;
                        }

                        // The procedure returns a table whose first row carries the count in
                        // OUT_COUNT.
                        DataTable allvocables = RetrievalProcedures.ProcArenaCoinCount(iLessonNumber, wordClass, strSeriesCode, 100, wordForm, nextWordForm);
                        int ivocables = 0;
                        if (allvocables.Rows.Count > 0)
                        {
                                DataRow vocable = allvocables.Rows[0];
                                // The unboxing cast requires OUT_COUNT to hold an Int32; a DBNull
                                // or other type throws InvalidCastException.
                                ivocables = (int)vocable["OUT_COUNT"];
                        }
                        return ivocables;
                }

                #endregion

                /// <summary>
                /// Loads every highscore row of one exercise type and wraps each in a
                /// HighscoreBean; no ordering is requested, so rows come back in database order.
                /// </summary>
                public static List<HighscoreBean> loadHighscore(HighscoreBean.ExcerciseType iExerciseType)
                {
                        IPredicateExpression filter = new PredicateExpression(HighscoreFields.Exercisetype == iExerciseType);
                        HighscoreCollection hs = new HighscoreCollection();
                        try
                        {
                                hs.GetMulti(filter);
                        }
                        catch (FileNotFoundException fnf)
                        {
                                logger.Error(fnf.Message, "loadHighscore(int)");
                        }

                        List<HighscoreBean> lHighscoreVocables = new List<HighscoreBean>();

                        foreach (HighscoreEntity highscore in hs)
                        {
                                HighscoreBean entry = new HighscoreBean(highscore);
                                lHighscoreVocables.Add(entry);
                        }
                        return lHighscoreVocables;
                }

                /// <summary>
                /// Counts grammar pages for a lesson, series and word class through
                /// ProcGrammarPageCount, with 100 as the fourth argument. It returns 0 when the
                /// procedure yields no row.
                /// </summary>
                public static int countFolders(int iLessonNumber, string strSeriesCode, string strWordClass)
                {
                        DataTable folders = RetrievalProcedures.ProcGrammarPageCount(iLessonNumber, strWordClass, strSeriesCode, 100);
                        int ifolders = 0;
                        if (folders.Rows.Count > 0)
                        {
                                DataRow folder = folders.Rows[0];
                                ifolders = (int)folder["OUT_COUNT"];
                        }
                        return ifolders;
                }

                /// <summary>
                /// Calls the same procedure as countFolders but with 1 instead of 100 as the fourth
                /// argument, and reports whether the count is positive.
                /// </summary>
                public static bool isInflectTimePossible(int iLessonNumber, string strSeriesCode, string strWordClass)
                {
                        DataTable folders = RetrievalProcedures.ProcGrammarPageCount(iLessonNumber, strWordClass, strSeriesCode, 1);
                        int ifolders = 0;
                        if (folders.Rows.Count > 0)
                        {
                                DataRow folder = folders.Rows[0];
                                ifolders = (int)folder["OUT_COUNT"];
                        }
                        return ifolders > 0;
                }
                public static List<ArenaFlectionVocable> loadVocablesForInflectTime(int iMaxLesson, string strSeriesCode, string strWordClass)
                {
                        // Uses the same lesson-and-below filter and upper-cased series filter as
                        // loadVocable, but matches the word-class string exactly as passed instead
                        // of mapping an enum.
                        IPredicate lessonFilter = new FieldCompareValuePredicate(LessonFields.Lessonnumber, ComparisonOperator.LessEqual, iMaxLesson);
                        FieldCompareValuePredicate predSeries = new FieldCompareValuePredicate(SeriesFields.Code, ComparisonOperator.Equal, strSeriesCode.ToUpper());
                        predSeries.CaseSensitiveCollation = true;

                        IPredicateExpression filter;
                        IPredicate combinedLessonFilter=lessonFilter;
                        combinedLessonFilter=lessonFilter ;
                        // The series predicate is the first element and the lesson predicate is
                        // added with AND; the combined variable is just the lesson filter.
                        filter = new PredicateExpression(predSeries);
                        filter.Add(combinedLessonFilter);
                        RelationCollection relCollection = new RelationCollection();
                        relCollection.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
                        relCollection.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
                        relCollection.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
                        relCollection.Add(LessonEntity.Relations.BookEntityUsingBookid);
                        relCollection.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);

                        filter.Add(WordclassFields.Name == strWordClass);
                        relCollection.Add(VocableEntity.Relations.WordclassEntityUsingWordclassid);

                        VocableCollection voc = new VocableCollection();

                        try
                        {
                                // Measures only the database fetch and logs its duration at
                                // verbose level.
                                DateTime takeStart = DateTime.Now;
                                voc.GetMulti(filter, 0, null, relCollection,null);
                                DateTime takeEnd = DateTime.Now;
                                TimeSpan exerciseDuration = takeEnd - takeStart;
                                logger.Verbose("Duration to load inner Vocable: " + exerciseDuration.ToString());

                        }
                        catch (FileNotFoundException fnf)
                        {
                                logger.Error(fnf.Message, "loadVocablesForInflectTime(int, String, String)");
                        }
                        // One grammar-rule wrapper is built from the query parameters and shared
                        // by every vocable created in the loop.
                        ArenaGrammarRuleWrapper localgram = new ArenaGrammarRuleWrapper(iMaxLesson,
                                                                                    strSeriesCode,
                                                                                    strWordClass);
                        List<ArenaFlectionVocable> lArenaVocables = new List<ArenaFlectionVocable>();
                        foreach (VocableEntity vocable in voc)
                        {
                                ArenaFlectionVocable entry = new ArenaFlectionVocable(localgram, vocable);

                                lArenaVocables.Add(entry);
                        }
                        return lArenaVocables;

                }

                /// <summary>
                /// Returns true when the word exists either as a complete form or as a base
                /// vocable. Complete forms are checked first, and vocables only if none matched.
                /// The comparison is case-sensitive against the upper-cased input.
                /// </summary>
                public static bool doesVocableExist(string strVocable)
                {
                        FieldCompareValuePredicate predVocable = new FieldCompareValuePredicate(CompleteformFields.Word, ComparisonOperator.Equal, strVocable.ToUpper());
                        // Inputs longer than 60 characters return false without any query; because
                        // the predicate is built first, a null input throws at ToUpper before this
                        // check.
                        if (strVocable.Length > 60)
                        {
                                return false;
                        }
                        predVocable.CaseSensitiveCollation = true;
                        PredicateExpression filter = new PredicateExpression(predVocable);
                        CompleteformCollection coll = new CompleteformCollection();
                        try
                        {
                                coll.GetMulti(filter);
                        }
                        catch (Exception e)
                        {
                                // Any exception is logged and leaves the collection empty, so a
                                // failed query counts as not found and the search moves on to the
                                // vocable table.
                                logger.Error(e.Message, "loadVocablesForWord(String strWord)");
                        }
                        if(coll.Count>0){
                                return true;
                        }

                        predVocable = new FieldCompareValuePredicate(VocableFields.Word, ComparisonOperator.Equal, strVocable.ToUpper());
                        predVocable.CaseSensitiveCollation = true;
                        filter = new PredicateExpression(predVocable);
                        VocableCollection voc = new VocableCollection();
                        try
                        {
                                voc.GetMulti(filter);
                        }
                        catch (Exception e)
                        {
                                logger.Error(e.Message, "loadVocablesForWord(String strWord)");
                        }
                        // Reached only when no complete form matched.
                        if(voc.Count>0){
                                return true;
                        }
                        return false;
                }

        }
}
