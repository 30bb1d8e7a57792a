/*
 * Supplies the data behind the contrast exercises for a textbook series up to a given lesson. It
 * lists which grammar categories of an exercise type have any words, counts the words for one
 * category, loads two lists of vocables for a chosen pair of categories, and looks up whether one
 * word may belong to both categories of that pair. Every public entry point first converts display
 * strings to database strings with toggleToDBString, and the category lists are converted back
 * with toggleToGUIString. Counts and category lists come from stored procedures. Vocable lists
 * come from LLBLGen collection fetches that share one lesson/series filter and a common join
 * chain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.DaoClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.StoredProcedureCallerClasses;
using Priderex.MemoduxPlus.Tools;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace Priderex.MemoduxPlus.DB.Campus
{
    /// <summary>
    /// Stateless static helper: every method takes the lesson limit and series code as arguments,
    /// so calls can be made in any order.
    /// </summary>
    public class CounterCouplesLoader
    {
        /// <summary>
        /// Shared by all methods; failed fetches are logged here and the methods carry on with
        /// whatever was loaded.
        /// </summary>
        private static Logger logger = Logger.getLogger(typeof(CounterCouplesLoader));

        /// <summary>
        /// The numeric values matter: isBoth uses them as the exercise type id in a primary key, so
        /// reordering or renumbering the members changes which database rows are read.
        /// </summary>
        public enum Types { WORDCLASSDIFFER = 1, VERBFORMDIFFER, CONJUGATIONDIFFER, DECLINSIONDIFFER, 
            CASEDIFFER, TENSEDIFFER, MODEDIFFER, GENUSVERBIDIFFER };

        /// <summary>
        /// Returns the display names of the categories of eType that have at least one word, sorted
        /// by their database names before conversion. For example, word classes sort as Adjektiv,
        /// Pronomina, Substantiv, Verb, and the result is Adjektiv, Pronomen, Substantiv, Verb.
        /// Returns null only for an enum value outside the declared members.
        /// </summary>
        public static List<string> loadExerciseStrings(Types eType, int iMaxLesson, string strSeriesCode)
        {
            List<string> result = new List<string>();
            List<string> goodList;
            switch (eType)
            {
                case Types.WORDCLASSDIFFER: result = loadExerciseStringsWordClass(iMaxLesson, strSeriesCode); break;
                case Types.DECLINSIONDIFFER: result = loadExerciseStringsFormValue(iMaxLesson, strSeriesCode, eType); break;
                case Types.CONJUGATIONDIFFER: result = loadExerciseStringsFormValue(iMaxLesson, strSeriesCode, eType); break;
                case Types.VERBFORMDIFFER:
                case Types.CASEDIFFER:
                case Types.TENSEDIFFER:
                case Types.MODEDIFFER:
                case Types.GENUSVERBIDIFFER: result = loadExerciseStringsFormValue(iMaxLesson, strSeriesCode, eType); break;
                default: result = null; break;
            }
            // Conversion runs after the loaders have sorted, so a renamed entry keeps the position
            // of its database name.
            if (result != null)
            {
                goodList = new List<string>();
                foreach (string str in result)
                {
                    goodList.Add(toggleToGUIString(str, eType));
                }
                result = goodList;
            }

            return result;
        }

        /// <summary>
        /// Returns the number of words for one category as the stored procedure reports it. The
        /// argument is a display string and is mapped to its database form first. Declension and
        /// conjugation are counted by inflection class rather than by form value. An undeclared
        /// enum value returns 0.
        /// </summary>
        public static int countExercise(Types eType, string strExerciseValue, int iMaxLesson, string strSeriesCode)
        {
            // Must come before dispatch, because the helpers compare and pass database strings
            // such as "Pronomina" or "Verb".
            strExerciseValue = toggleToDBString(strExerciseValue, eType);
            int result = 0;
            switch (eType)
            {
                case Types.WORDCLASSDIFFER: result = countExerciseWordClass(iMaxLesson, strSeriesCode, strExerciseValue); break;
                case Types.DECLINSIONDIFFER: result = countExerciseFlection(iMaxLesson, strSeriesCode, "Substantiv", strExerciseValue); break;
                case Types.CONJUGATIONDIFFER: result = countExerciseFlection(iMaxLesson, strSeriesCode, "Verb", strExerciseValue); break;
                case Types.VERBFORMDIFFER:
                case Types.CASEDIFFER:
                case Types.TENSEDIFFER:
                case Types.MODEDIFFER:
                case Types.GENUSVERBIDIFFER: result = countExerciseFormValue(iMaxLesson, strSeriesCode, eType, strExerciseValue); break;
            }
            return result;
        }

        /// <summary>
        /// Checks a fixed list of candidate form values, or the inflection classes loaded from the
        /// database, against the count procedure and keeps those with a positive OUT_COUNT. It is
        /// only reached for types other than WORDCLASSDIFFER, which would leave aFormValues null.
        /// The parameter layout per type must match countExerciseFormValue and
        /// countExerciseFlection, so that a listed category also counts above zero.
        /// </summary>
        private static List<string> loadExerciseStringsFormValue(int iMaxLesson, string strSeriesCode, Types eType)
        {
            string strWordclass = "";
            // "#empty#" is the value passed for each procedure parameter that the current type
            // does not use.
            string strForm = "#empty#";
            List<string> result = new List<string>();
            string[] aFormValues = null;
            string strSubForm = "#empty#";

            if (eType == Types.TENSEDIFFER)
            {
                strWordclass = "Verb";
                string[] aFormValues_tmp = { "Präsens", "Imperfekt", "Futur 1", "Perfekt", "Plusquamperfekt" };
                aFormValues = aFormValues_tmp;
            }
            else if (eType == Types.CASEDIFFER)
            {
                strWordclass = "Substantiv";
                string[] aFormValues_tmp = { "Nominativ", "Genitiv", "Dativ", "Akkusativ", "Ablativ" };
                aFormValues = aFormValues_tmp;
            }
            else if (eType == Types.MODEDIFFER)
            {
                strWordclass = "Verb";
                string[] aFormValues_tmp = { "Indikativ", "Konjunktiv" };
                aFormValues = aFormValues_tmp;
            }
            else if (eType == Types.GENUSVERBIDIFFER)
            {
                strWordclass = "Verb";
                string[] aFormValues_tmp = { "Aktiv", "Passiv", "Deponens" };
                aFormValues = aFormValues_tmp;
            }
            else if (eType == Types.VERBFORMDIFFER)
            {
                strWordclass = "Verb";
                string[] aFormValues_tmp = { "Verb", "Partizip", "Infinitiv", "Gerundivum", "Gerundium" };
                aFormValues = aFormValues_tmp;
            }
            else if (eType == Types.CONJUGATIONDIFFER)
            {
                strWordclass = "Verb";
                // Inflection classes are not a fixed set, so they come from the class values of
                // the matching attribute within the lesson and series range.
                aFormValues = loadExerciseStringsFlection(iMaxLesson, strSeriesCode, eType).ToArray();
            }
            else if (eType == Types.DECLINSIONDIFFER)
            {
                strWordclass = "Substantiv";
                aFormValues = loadExerciseStringsFlection(iMaxLesson, strSeriesCode, eType).ToArray();
            }

            foreach (string strFormValueTmp in aFormValues)
            {
                // Reset on every pass, so only "Deponens" is queried with the sub form
                // "Deponentia"; for example, "Aktiv" goes out as form value "Aktiv" with sub form
                // "#empty#".
                if (strFormValueTmp.Equals("Deponens")) strSubForm = "Deponentia";
                else strSubForm = "#empty#";
                // The unchanged candidate is kept in strFormValueTmp so the list gets the name
                // itself, not the "#empty#" that may replace it below.
                string strFormValue = strFormValueTmp;
                // A verb form such as "Partizip" is sent as the form parameter, with "#empty#" as
                // the form value.
                if (eType == Types.VERBFORMDIFFER)
                {
                    strForm = strFormValue;
                    strFormValue = "#empty#";
                }
                // An inflection class is sent as the sub form parameter, replacing any earlier
                // value.
                if (eType == Types.CONJUGATIONDIFFER ||
                    eType == Types.DECLINSIONDIFFER)
                {
                    strSubForm = strFormValue;
                    strFormValue = "#empty#";
                }
                // The list loaders pass 1 as the fourth argument, while the count methods pass
                // 100.
                DataTable oDataTable = RetrievalProcedures.ProcGrammarFormvalueCount(iMaxLesson, strWordclass, strSeriesCode, 1, strFormValue, strSubForm, strForm);
                int countValue = 0;
                // If the procedure returns no rows, the candidate is dropped, just as it is for a
                // count of zero.
                if (oDataTable.Rows.Count > 0)
                {
                    DataRow firstRow = oDataTable.Rows[0];
                    countValue = (int)firstRow["OUT_COUNT"];
                    if (countValue > 0)
                        result.Add(strFormValueTmp);
                }
            }
            // Default string sort; for tenses, for example, the order becomes Futur 1, Imperfekt,
            // Perfekt, Plusquamperfekt, Präsens.
            result.Sort();
            return result;

        }

        /// <summary>
        /// Loads the names of the class values of the attribute "Deklination" (nouns) or
        /// "Konjugation" (verbs) that are reachable from vocables in the lesson and series range.
        /// The result is not sorted here; the caller sorts after counting.
        /// </summary>
        private static List<string> loadExerciseStringsFlection(int iMaxLesson, string strSeriesCode, Types eType)
        {
            string strWordclass = "";
            string strClassattribute = "";
            if (eType == Types.DECLINSIONDIFFER)
            {
                strWordclass = "Substantiv";
                strClassattribute = "Deklination";
            }
            else if (eType == Types.CONJUGATIONDIFFER)
            {
                strWordclass = "Verb";
                strClassattribute = "Konjugation";
            }

            List<string> result = new List<string>();
            // Joins from class value through class group to vocable, and on through translation,
            // lesson, book and series. The filter refers to ClassattributeFields, WordclassFields,
            // LessonFields and SeriesFields, so each of those entities must be in this chain.
            RelationCollection oRelationCollection = new RelationCollection();
            oRelationCollection.Add(ClassvalueEntity.Relations.ClassattributeEntityUsingAttributeid);
            oRelationCollection.Add(ClassvalueEntity.Relations.Cv2CgEntityUsingClassvalueid);
            oRelationCollection.Add(Cv2CgEntity.Relations.ClassgroupEntityUsingClassgroupid);
            oRelationCollection.Add(ClassgroupEntity.Relations.VocableEntityUsingClassgroupid);
            oRelationCollection.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
            oRelationCollection.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
            oRelationCollection.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
            oRelationCollection.Add(LessonEntity.Relations.BookEntityUsingBookid);
            oRelationCollection.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
            oRelationCollection.Add(VocableEntity.Relations.WordclassEntityUsingWordclassid);

            IPredicateExpression oBucketFilter = getLessonSeriesFilter(strSeriesCode, iMaxLesson, false);
            oBucketFilter.Add(HelperClasses.ClassattributeFields.Name == strClassattribute);
            oBucketFilter.Add(HelperClasses.WordclassFields.Name == strWordclass);

            ClassvalueCollection oCollection = new ClassvalueCollection();
            // Any exception is logged and the loop below then runs over whatever the collection
            // holds, so the caller gets no error.
            try { oCollection.GetMulti(oBucketFilter, 0, null, oRelationCollection); }
            catch (Exception e) { logger.Error(e.Message, "loadExerciseStrings(Types, int, String)"); }
            foreach (ClassvalueEntity oEntity in oCollection)
            {
                result.Add(oEntity.Name);
            }
            return result;
        }


        /// <summary>
        /// Asks the page count procedure, once per fixed word class, whether that class has any
        /// entries, and keeps the classes with a positive OUT_COUNT, sorted. "Pronomina" is the
        /// database spelling that later appears as "Pronomen".
        /// </summary>
        private static List<string> loadExerciseStringsWordClass(int iMaxLesson, string strSeriesCode)
        {
            List<string> result = new List<string>();
            string[] aWordclasses = { "Verb", "Substantiv", "Adjektiv", "Pronomina" };
            foreach (string strWC in aWordclasses)
            {
                DataTable oDataTable = RetrievalProcedures.ProcGrammarPageCount(iMaxLesson, strWC, strSeriesCode, 1);
                int countValue = 0;
                if (oDataTable.Rows.Count > 0)
                {
                    DataRow firstRow = oDataTable.Rows[0];
                    countValue = (int)firstRow["OUT_COUNT"];
                    if (countValue > 0)
                        result.Add(strWC);
                }
            }
            result.Sort();
            return result;
        }

        /// <summary>
        /// The word class is the only criterion; all three form parameters are "#empty#". Returns 0
        /// when the procedure gives no rows.
        /// </summary>
        private static int countExerciseWordClass(int iMaxLesson, string strSeriesCode, string strWCName)
        {
            DataTable oDataTable = RetrievalProcedures.ProcGrammarFormvalueCount(iMaxLesson, strWCName, strSeriesCode, 100, "#empty#", "#empty#", "#empty#");
            int countValue = 0;
            if (oDataTable.Rows.Count > 0)
            {
                DataRow firstRow = oDataTable.Rows[0];
                countValue = (int)firstRow["OUT_COUNT"];
            }
            return countValue;
        }

        /// <summary>
        /// strWCName is "Substantiv" for declension or "Verb" for conjugation. The inflection class
        /// goes in as the sub form, the same slot loadExerciseStringsFormValue uses when listing
        /// it.
        /// </summary>
        private static int countExerciseFlection(int iMaxLesson, string strSeriesCode, string strWCName, string strClassValue)
        {
            DataTable oDataTable = RetrievalProcedures.ProcGrammarFormvalueCount(iMaxLesson, strWCName, strSeriesCode, 100, "#empty#", strClassValue, "#empty#");
            int countValue = 0;
            if (oDataTable.Rows.Count > 0)
            {
                DataRow firstRow = oDataTable.Rows[0];
                countValue = (int)firstRow["OUT_COUNT"];
            }
            return countValue;
        }


        /// <summary>
        /// Counts one form value with the same mapping the list loader uses: "Deponens" adds the
        /// sub form "Deponentia", and verb forms move into the form parameter. Declension and
        /// conjugation never reach this method; countExercise sends them to countExerciseFlection.
        /// </summary>
        private static int countExerciseFormValue(int iMaxLesson, string strSeriesCode, Types eType, string strFV)
        {

            string strWordclass = "";
            string strForm = "#empty#";
            string strSubForm = "#empty#";

            if (eType == Types.TENSEDIFFER)
            {
                strWordclass = "Verb";
            }
            else if (eType == Types.CASEDIFFER)
            {
                strWordclass = "Substantiv";
            }
            else if (eType == Types.MODEDIFFER)
            {
                strWordclass = "Verb";
            }
            else if (eType == Types.GENUSVERBIDIFFER)
            {
                strWordclass = "Verb";
            }
            else if (eType == Types.VERBFORMDIFFER)
            {
                strWordclass = "Verb";
            }

            if (strFV.Equals("Deponens")) strSubForm = "Deponentia";
            else strSubForm = "#empty#";
            string strFormValue = strFV;
            if (eType == Types.VERBFORMDIFFER)
            {
                strForm = strFormValue;
                strFormValue = "#empty#";
            }
            DataTable oDataTable = RetrievalProcedures.ProcGrammarFormvalueCount(iMaxLesson, strWordclass, strSeriesCode, 100, strFormValue, strSubForm, strForm);
            int countValue = 0;
            if (oDataTable.Rows.Count > 0)
            {
                DataRow firstRow = oDataTable.Rows[0];
                countValue = (int)firstRow["OUT_COUNT"];
            }
            return countValue;


        }

        /// <summary>
        /// Builds the base predicate shared by all fetches: the series code, upper-cased and
        /// compared with case-sensitive collation, plus a lesson-number predicate built from
        /// iMasLesson. Callers add their own word-class or class-value predicates to the returned
        /// expression. Every caller in this class passes bWithGrammar as false.
        /// </summary>
        private static IPredicateExpression getLessonSeriesFilter(string strSeriesCode, int iMasLesson, bool bWithGrammar)
        {

            IPredicateExpression oData;
            IPredicate oBook = new FieldCompareValuePredicate(HelperClasses.LessonFields.Lessonnumber, ComparisonOperator.LessEqual, iMasLesson);
            FieldCompareValuePredicate oFCVP_Seriesname = new FieldCompareValuePredicate(HelperClasses.SeriesFields.Code, ComparisonOperator.Equal, strSeriesCode.ToUpper());
            oFCVP_Seriesname.CaseSensitiveCollation = true;
            oData = new PredicateExpression(oFCVP_Seriesname);
            oData.Add(oBook);

            if (bWithGrammar)
            {
                // These predicates refer to Cf2Les fields, so any fetch using them would need that
                // entity in its relations; the relation sets built in this class do not include
                // it.
                oData.Add(new FieldCompareValuePredicate(HelperClasses.Cf2LesFields.Lessonnumber, ComparisonOperator.LessEqual, iMasLesson));
                FieldCompareValuePredicate oFCVP_CourseSeriesname = new FieldCompareValuePredicate(HelperClasses.Cf2LesFields.SeriescodeUpper, ComparisonOperator.Equal, strSeriesCode.ToUpper());
                oFCVP_CourseSeriesname.CaseSensitiveCollation = true;
                oData.Add(oFCVP_CourseSeriesname);

            }
            return oData;
        }





        /// <summary>
        /// Returns exactly two lists. List 0 holds vocables of value A, each bean built with A as
        /// its own value and B as the opposite. List 1 mirrors this for B. Both values are display
        /// strings and are converted to database strings first. The result stays null only for an
        /// enum value outside the declared members.
        /// </summary>
        public static List<List<CounterCouplesVocableBean>> loadExerciseVocables(CounterCouplesLoader.Types eType, string strExerciseValue_A, string strExerciseValue_B, int iMaxLesson, string strSeriesCode)
        {

            List<List<CounterCouplesVocableBean>> result = null;
            strExerciseValue_A = toggleToDBString(strExerciseValue_A, eType);
            strExerciseValue_B = toggleToDBString(strExerciseValue_B, eType);
            switch (eType)
            {
                case Types.WORDCLASSDIFFER: result = loadVocablesForWordClass(eType, iMaxLesson, strSeriesCode, strExerciseValue_A, strExerciseValue_B); break;
                case Types.CONJUGATIONDIFFER:
                case Types.DECLINSIONDIFFER: result = loadVocablesForFlection(eType, iMaxLesson, strSeriesCode, strExerciseValue_A, strExerciseValue_B); break;
                case Types.GENUSVERBIDIFFER: result = loadVocablesForGenusVerbi(eType, iMaxLesson, strSeriesCode, strExerciseValue_A, strExerciseValue_B); break;
                case Types.CASEDIFFER: result = loadVocablesForFormValues(eType, iMaxLesson, strSeriesCode, strExerciseValue_A, strExerciseValue_B, "Substantiv"); break;
                case Types.VERBFORMDIFFER:
                case Types.TENSEDIFFER:
                case Types.MODEDIFFER: result = loadVocablesForFormValues(eType, iMaxLesson, strSeriesCode, strExerciseValue_A, strExerciseValue_B, "Verb"); break;
            }
            return result;
        }

        /// <summary>
        /// Runs one fetch per word class. If a fetch fails with FileNotFoundException, that side's
        /// list is left empty while the other side is still loaded.
        /// </summary>
        private static List<List<CounterCouplesVocableBean>> loadVocablesForWordClass(Types eType, int iMaxLesson, string strSeriesCode, string strWordClass_A, string strWordClass_B)
        {
            RelationCollection oRelationCollection = getRelationsToUse();
            List<List<CounterCouplesVocableBean>> result = new List<List<CounterCouplesVocableBean>>();
            for (int i = 0; i < 2; i++)
            {
                string strWC = (i == 0) ? strWordClass_A : strWordClass_B;
                string strOpposite = (i == 0) ? strWordClass_B : strWordClass_A;

                // Built fresh on each pass, because Add mutates the expression and a second
                // word-class predicate would otherwise be combined with the first.
                IPredicateExpression oBucketFilter = getLessonSeriesFilter(strSeriesCode, iMaxLesson, false);
                oBucketFilter.Add(HelperClasses.WordclassFields.Name == strWC);

                VocableCollection oCollection = new VocableCollection();
                try { oCollection.GetMulti(oBucketFilter, 0, null, oRelationCollection, null); }
                catch (System.IO.FileNotFoundException e) { logger.Error(e.Message, "loadVocablesForWordClass(int, String, String, String, String)"); }

                List<CounterCouplesVocableBean> tmpList = new List<CounterCouplesVocableBean>();
                foreach (VocableEntity oEntity in oCollection)
                {
                    CounterCouplesVocableBean oVocableBean = new CounterCouplesVocableBean(oEntity, iMaxLesson, strSeriesCode, eType, strWC, strOpposite);
                    tmpList.Add(oVocableBean);
                }
                result.Add(tmpList);
            }

            return result;
        }

        /// <summary>
        /// Loads verbs for each side. Only "Deponens" narrows the fetch, by joining to class values
        /// and requiring "Deponentia"; any other value loads every verb in range, and the beans
        /// receive the value pair in side order.
        /// </summary>
        private static List<List<CounterCouplesVocableBean>> loadVocablesForGenusVerbi(Types eType, int iMaxLesson, string strSeriesCode, string strExerciseValue_A, string strExerciseValue_B)
        {
            List<List<CounterCouplesVocableBean>> result = new List<List<CounterCouplesVocableBean>>();
            for (int i = 0; i < 2; i++)
            {
                string strFormA = (i == 0) ? strExerciseValue_A : strExerciseValue_B;
                string strFormB = (i == 0) ? strExerciseValue_B : strExerciseValue_A;
                // Recreated on each pass: the deponent joins are added in place, and adding them
                // again on the next pass would duplicate them.
                RelationCollection oRelationCollection = getRelationsToUse();
                IPredicateExpression oBucketFilter = getLessonSeriesFilter(strSeriesCode, iMaxLesson, false);
                oBucketFilter.Add(HelperClasses.WordclassFields.Name == "Verb");
                if (strFormA.Equals("Deponens"))
                {
                    oRelationCollection.Add(VocableEntity.Relations.ClassgroupEntityUsingClassgroupid);
                    oRelationCollection.Add(ClassgroupEntity.Relations.Cv2CgEntityUsingClassgroupid);
                    oRelationCollection.Add(Cv2CgEntity.Relations.ClassvalueEntityUsingClassvalueid);
                    oBucketFilter.Add(HelperClasses.ClassvalueFields.Name == "Deponentia");
                }
                VocableCollection oCollection = new VocableCollection();
                try { oCollection.GetMulti(oBucketFilter, 0, null, oRelationCollection, null); }
                catch (System.IO.FileNotFoundException e) { logger.Error(e.Message, "loadVocablesForWordClass(int, String, String, String, String)"); }

                List<CounterCouplesVocableBean> tmpList = new List<CounterCouplesVocableBean>();
                foreach (VocableEntity oEntity in oCollection)
                {
                    CounterCouplesVocableBean oVocableBean = new CounterCouplesVocableBean(oEntity, iMaxLesson, strSeriesCode, eType, strFormA, strFormB);
                    tmpList.Add(oVocableBean);
                }
                result.Add(tmpList);
            }

            return result;
        }


        /// <summary>
        /// The base join chain for vocable fetches: word class for the word-class filter, and
        /// translation, lesson, book and series for getLessonSeriesFilter. A new collection is
        /// returned on each call, so callers can add joins without affecting other fetches.
        /// </summary>
        private static RelationCollection getRelationsToUse()
        {
            RelationCollection oRelationCollection = new RelationCollection();
            oRelationCollection.Add(VocableEntity.Relations.WordclassEntityUsingWordclassid);
            oRelationCollection.Add(VocableEntity.Relations.TranslationEntityUsingVocableid);
            oRelationCollection.Add(TranslationEntity.Relations.Trans2LesEntityUsingTranslationid);
            oRelationCollection.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
            oRelationCollection.Add(LessonEntity.Relations.BookEntityUsingBookid);
            oRelationCollection.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
            return oRelationCollection;
        }
        /// <summary>
        /// Looks up, in a pair table, whether one word can belong to both values of the pair. The
        /// pair is ordered so the smaller string comes first, which makes (A, B) and (B, A) hit the
        /// same row. For example, "Aktiv".CompareTo("Passiv") is negative, so the key is (8,
        /// "Aktiv", "Passiv"). A failed fetch or a missing row is logged and returns true.
        /// </summary>
        public static bool isBoth(Types eType, string strExerciseValue_A, string strExerciseValue_B)
        {
            bool result = true;
            strExerciseValue_A = toggleToDBString(strExerciseValue_A, eType);
            strExerciseValue_B = toggleToDBString(strExerciseValue_B, eType);
            // ToString("D") yields the enum's number as text, for example "8" for
            // GENUSVERBIDIFFER, which is then parsed into the key's type id.
            int exerciseTypeId = Convert.ToInt32(eType.ToString("D"));
            CountercouplesbothEntity entity = new CountercouplesbothEntity();
            try
            {
                if (strExerciseValue_A.CompareTo(strExerciseValue_B) < 0)
                    entity.FetchUsingPK(exerciseTypeId, strExerciseValue_A, strExerciseValue_B);
                else
                    entity.FetchUsingPK(exerciseTypeId, strExerciseValue_B, strExerciseValue_A);
            }
            catch (Exception e)
            {
                logger.Error("Loading data for excerzisetype " + eType.ToString() + 
                    " and values '" + strExerciseValue_A + "', '" + strExerciseValue_B + "': " + e.Message, "isBoth(Types, String, String)");
                return true;
            }
            // FetchUsingPK leaves the entity new when no row matches, so IsNew is how a missing
            // pair is detected.
            if (entity.IsNew)
            {
                logger.Error("No data for excerzisetype " + eType.ToString() +
                    " and values '" + strExerciseValue_A + "', '" + strExerciseValue_B + "'.", "isBoth(Types, String, String)");
                return true;
            }
            result = entity.Isboth.Value;

            return result;
        }


        /// <summary>
        /// Runs a single fetch of all words of the given word class in range and builds both lists
        /// from that same set. The two lists differ only in the order of the value pair handed to
        /// each bean. CASEDIFFER passes "Substantiv"; verb form, tense and mood pass "Verb".
        /// </summary>
        private static List<List<CounterCouplesVocableBean>> loadVocablesForFormValues(Types eType, int iMaxLesson, string strSeriesCode, string strExerciseValue_A, string strExerciseValue_B, string strWordClass)
        {

            RelationCollection oRelationCollection = getRelationsToUse();

            IPredicateExpression oBucketFilter = getLessonSeriesFilter(strSeriesCode, iMaxLesson, false);
            oBucketFilter.Add(HelperClasses.WordclassFields.Name == strWordClass);

            VocableCollection oCollection = new VocableCollection();
            try 
            {
                // Measures only the GetMulti call, which is logged at verbose level.
                DateTime begin = DateTime.Now;
                oCollection.GetMulti(oBucketFilter, 0, null, oRelationCollection, null);
                DateTime end = DateTime.Now;
                TimeSpan duration = end - begin;
                logger.Verbose("Duration to load Vocable: " + duration.ToString()); 
            }
            catch (System.IO.FileNotFoundException e) { logger.Error(e.Message, "loadVocablesForFormValues(int, String, String, String, String)"); }

            List<List<CounterCouplesVocableBean>> result = new List<List<CounterCouplesVocableBean>>();
            for (int i = 0; i < 2; i++)
            {
                string strFormA = (i == 0) ? strExerciseValue_A : strExerciseValue_B;
                string strFormB = (i == 0) ? strExerciseValue_B : strExerciseValue_A;
                List<CounterCouplesVocableBean> tmpList = new List<CounterCouplesVocableBean>();
                foreach (VocableEntity oEntity in oCollection)
                {
                    CounterCouplesVocableBean oVocableBean = new CounterCouplesVocableBean(oEntity, iMaxLesson, strSeriesCode, eType, strFormA, strFormB);
                    tmpList.Add(oVocableBean);
                }
                result.Add(tmpList);
            }

            return result;
            
        }

        /// <summary>
        /// Fetches, for each side, the words whose class value name equals that side's inflection
        /// class. The joins are added once outside the loop, but the filter is rebuilt on each pass
        /// because it carries the side's class value.
        /// </summary>
        private static List<List<CounterCouplesVocableBean>> loadVocablesForFlection(Types eType, int iMaxLesson, string strSeriesCode, string strExerciseValue_A, string strExerciseValue_B)
        {
            string strWordClass = "";
            if (eType == Types.DECLINSIONDIFFER)
            {
                strWordClass = "Substantiv";
            }
            else if (eType == Types.CONJUGATIONDIFFER)
            {
                strWordClass = "Verb";
            }

            RelationCollection oRelationCollection = getRelationsToUse();
            oRelationCollection.Add(VocableEntity.Relations.ClassgroupEntityUsingClassgroupid);
            oRelationCollection.Add(ClassgroupEntity.Relations.Cv2CgEntityUsingClassgroupid);
            oRelationCollection.Add(Cv2CgEntity.Relations.ClassvalueEntityUsingClassvalueid);

            List<List<CounterCouplesVocableBean>> result = new List<List<CounterCouplesVocableBean>>();
            for (int i = 0; i < 2; i++)
            {
                string strFormA = (i == 0) ? strExerciseValue_A : strExerciseValue_B;
                string strFormB = (i == 0) ? strExerciseValue_B : strExerciseValue_A;
                IPredicateExpression oBucketFilter = getLessonSeriesFilter(strSeriesCode, iMaxLesson, false);
                oBucketFilter.Add(HelperClasses.WordclassFields.Name == strWordClass);
                oBucketFilter.Add(HelperClasses.ClassvalueFields.Name == strFormA);

                VocableCollection oCollection = new VocableCollection();
                try
                {
                    DateTime begin = DateTime.Now;
                    oCollection.GetMulti(oBucketFilter, 0, null, oRelationCollection, null);
                    DateTime end = DateTime.Now;
                    TimeSpan duration = end - begin;
                    logger.Verbose("Duration to load Vocable: " + duration.ToString()); 
                }
                catch (System.IO.FileNotFoundException e) { logger.Error(e.Message, "loadVocablesForFlection(eType, int, String, String, String, String)"); }

                List<CounterCouplesVocableBean> tmpList = new List<CounterCouplesVocableBean>();
                foreach (VocableEntity oEntity in oCollection)
                {
                    CounterCouplesVocableBean oVocableBean = new CounterCouplesVocableBean(oEntity, iMaxLesson, strSeriesCode, eType, strFormA, strFormB);
                    tmpList.Add(oVocableBean);
                }
                result.Add(tmpList);
            }
            return result;
        }

        /// <summary>
        /// Maps display strings back to database strings regardless of oType, so for example
        /// "Finite Form" always becomes "Verb". strValue must not be null, because Equals is called
        /// on it. Unmatched strings pass through unchanged.
        /// </summary>
        public static string toggleToDBString(string strValue, Types oType)
        {
            if (strValue.Equals("Pronomen")) strValue = "Pronomina";
            else if (strValue.Equals("Dritte Deklination")) strValue = "konsonantische Deklination";
            else if (strValue.Equals("Finite Form")) strValue = "Verb";
            else if (strValue.Equals("Sonderfall")) strValue = "Spezialfälle";
            return strValue;
        }

        /// <summary>
        /// Unlike toggleToDBString, each rename applies only to its own exercise type. For example,
        /// "Verb" becomes "Finite Form" only under VERBFORMDIFFER and stays "Verb" as a word class.
        /// Applying toggleToDBString to the result restores the database string.
        /// </summary>
        public static string toggleToGUIString(string strValue, Types oType)
        {
            if (strValue.Equals("Pronomina") && oType == Types.WORDCLASSDIFFER) strValue = "Pronomen";
            else if (strValue.Equals("konsonantische Deklination") && oType == Types.DECLINSIONDIFFER) strValue = "Dritte Deklination";
            else if (strValue.Equals("Verb") && oType == Types.VERBFORMDIFFER) strValue = "Finite Form";
            else if (strValue.Equals("Spezialfälle") && oType == Types.CONJUGATIONDIFFER) strValue = "Sonderfall";
            return strValue;
        }
    }
}
