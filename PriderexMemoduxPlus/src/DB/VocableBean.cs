/*
 * Wraps a vocable entity and answers questions about it: its word, comma-separated forms, foreign
 * equivalents, related scope, word-family, class, prefix and suffix groups, and its phrases and
 * translations. The lesson-constrained constructor builds a lesson predicate and a series
 * predicate once. The junktur, translation and lesson-ID queries then combine those predicates
 * with a join chain from the queried table up to the series table. Junkturen and translations load
 * lazily on first request and are cached in the two list fields, so later calls reuse whatever the
 * first successful load produced. The other getters read the entity's related collections directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.Tools;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB
{
    public class VocableBean : IVocable
    {
        #region Attributes
        /// <summary>
        /// Shared by all instances; used only for the translation-loading errors, while junktur
        /// loading writes to Trace instead.
        /// </summary>
        private static readonly Logger logger = Logger.getLogger(typeof(VocableBean));

        protected VocableEntity m_oVocableEntity;
        /// <summary>
        /// Either a "lesson number at least the maximum" test or a range test over the chosen
        /// lessons, depending on the constructor flag; null when the single-argument constructor
        /// was used.
        /// </summary>
        protected IPredicate m_oLessonsPredicate;
        protected FieldCompareValuePredicate m_oSeriesPredicate;
        /// <summary>
        /// Stays empty unless the lesson-constrained constructor runs; getFormString passes it on
        /// as is.
        /// </summary>
        protected string m_strSeriesCode = "";

        /// <summary>
        /// Starts at the int default of 0 and is raised to the largest chosen lesson number, so it
        /// is 0 for the single-argument constructor or an empty lesson array.
        /// </summary>
        protected int m_iMaxLesson;
        protected int[] m_aLessons;
        /// <summary>
        /// Chooses in loadTranslations between a filtered database query (true) and the entity's
        /// own translation collection (false); both getRelevant methods reset it to false.
        /// </summary>
        protected bool m_bLoadLessonDepending;
        /// <summary>
        /// Null means not yet loaded; loadJunkturen fills it once, and a failed load leaves it
        /// null so that the next request loads again.
        /// </summary>
        IList m_oJunkturList;

        /// <summary>
        /// Null until the first lazy load; holds TranslationBean objects, not raw entities.
        /// </summary>
        IList m_oTranslationsList;
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves both predicates null, so the methods that query by lesson and series need the
        /// other constructor.
        /// </summary>
        public VocableBean(VocableEntity oVocableEntity)
        {
            m_oVocableEntity = oVocableEntity;
            m_bLoadLessonDepending = false;
        }

        /// <summary>
        /// Stores the raw lesson array for the Lessons property, then builds the predicates before
        /// switching on lesson-dependent translation loading.
        /// </summary>
        public VocableBean(VocableEntity oVocableEntity, int[] aLessons, string strSeriesCode, bool bToMaxLection)
        {
            m_oVocableEntity = oVocableEntity;
            m_aLessons = aLessons;
            setLessonConstraint(aLessons, strSeriesCode, bToMaxLection);
            m_bLoadLessonDepending = true;
        }

        #endregion


        /// <summary>
        /// Finds the highest lesson number and builds the two predicates shared by the queries
        /// below. Example: aLessons {3, 7, 5} gives m_iMaxLesson 7; with bToMaxLection the lesson
        /// test becomes "Lessonnumber &lt;= 7", otherwise a range test over 3, 7 and 5.
        /// </summary>
        protected void setLessonConstraint(int[] aLessons, string strSeriesCode, bool bToMaxLection)
        {
            m_strSeriesCode = strSeriesCode;
            // The maximum starts from 0, so lesson numbers of 0 or below never change it.
            foreach (int i in aLessons)
            {
                if (m_iMaxLesson < i)
                {
                    m_iMaxLesson = i;
                }
            }
            if (bToMaxLection)
            {
                m_oLessonsPredicate = new FieldCompareValuePredicate(LessonFields.Lessonnumber, ComparisonOperator.LessEqual, m_iMaxLesson);
            }
            else
            {
                // The lesson array is wrapped in an object array as the predicate's value list.
                m_oLessonsPredicate = new FieldCompareRangePredicate(LessonFields.Lessonnumber, new object[] { aLessons });
            }
            // The code is upper-cased because LLBLGen applies UPPER() to the field when
            // CaseSensitiveCollation is set, which makes the series match case-insensitive.
            m_oSeriesPredicate = new FieldCompareValuePredicate(SeriesFields.Code, ComparisonOperator.Equal, strSeriesCode.ToUpper());
            m_oSeriesPredicate.CaseSensitiveCollation = true;
        }

        #region Getter
        public string getWord()
        {
            return m_oVocableEntity.Word;
        }
        public string getCave()
        {
            return m_oVocableEntity.Cave;
        }

        /// <summary>
        /// Maps a category type code to a list of wrapper objects built from the matching related
        /// collection. Codes 1 and 2 both read the scope collection and differ only in wrapper, as
        /// do 4 and 5 for the class-group values. Code 9 always yields one Simplex around the
        /// linked vocable, and any other code yields an empty list.
        /// </summary>
        public IList getCampusObjects(CampusCategorie oCampusObject)
        {
            IList oorResult = new ArrayList();
            IEnumerator oEnumerator = null;

            if (oCampusObject.getCampusType() == CampusCategorie.s_iWORDFIELD)
            {
                oEnumerator = m_oVocableEntity.ScopeCollectionViaScope2Voc.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Wordfield((ScopeEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iTHINGFIELD)
            {
                oEnumerator = m_oVocableEntity.ScopeCollectionViaScope2Voc.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Thingfield((ScopeEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iWORDFAMILY)
            {
                oEnumerator = m_oVocableEntity.WordfamilyCollectionViaWf2Voc.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Wordfamily((WordfamilyEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iGENDER)
            {
                // Goes through Classgroup first, so this branch and the next depend on the vocable
                // having a class group.
                oEnumerator = m_oVocableEntity.Classgroup.ClassvalueCollectionViaCv2Cg.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Gender((ClassvalueEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iPERFECT)
            {
                oEnumerator = m_oVocableEntity.Classgroup.ClassvalueCollectionViaCv2Cg.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Perfect((ClassvalueEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iWORDKIND)
            {
                oEnumerator = m_oVocableEntity.WordkindCollectionViaWk2Cg.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Wordkind((WordkindEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iPREFIX)
            {
                oEnumerator = m_oVocableEntity.PrefixCollectionViaPre2Voc.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Prefix((PrefixEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iSUFFIX)
            {
                oEnumerator = m_oVocableEntity.SuffixCollectionViaSuf2Voc.GetEnumerator();
                while (oEnumerator.MoveNext())
                {
                    oorResult.Add(new Suffix((SuffixEntity)oEnumerator.Current));
                }
            }
            else if (oCampusObject.getCampusType() == CampusCategorie.s_iSIMPLEX)
            {
                oorResult.Add(new Simplex(m_oVocableEntity.Vocable));
            }
            return oorResult;
        }

        /// <summary>
        /// Returns null when no linked vocable is set; otherwise a fresh bean without lesson
        /// constraints.
        /// </summary>
        public VocableBean getSimplex()
        {
            VocableBean oPrefixedVocable = null;

            if (m_oVocableEntity.Vocable != null)
            {
                oPrefixedVocable = new VocableBean(m_oVocableEntity.Vocable);
            }
            return oPrefixedVocable;
        }

        /// <summary>
        /// Picks the first related prefix whose Parentid is null, in collection order; returns null
        /// if every prefix has a parent or there are none.
        /// </summary>
        public PrefixEntity getPrefix()
        {
            PrefixCollection oPrefixes = m_oVocableEntity.PrefixCollectionViaPre2Voc;
            PrefixEntity oOriginalPrefix = null;

            foreach (PrefixEntity oPrefix in oPrefixes)
            {
                if (oPrefix.Parentid == null)
                {
                    oOriginalPrefix = oPrefix;
                    break;
                }
            }
            return oOriginalPrefix;
        }

        /// <summary>
        /// Same rule as getPrefix, applied to the suffix collection.
        /// </summary>
        public SuffixEntity getSuffix()
        {
            SuffixCollection oSuffixes = m_oVocableEntity.SuffixCollectionViaSuf2Voc;
            SuffixEntity oOriginalSuffix = null;

            foreach (SuffixEntity oSuffix in oSuffixes)
            {
                if (oSuffix.Parentid == null)
                {
                    oOriginalSuffix = oSuffix;
                    break;
                }
            }
            return oOriginalSuffix;
        }

        /// <summary>
        /// Splits the stored forms on commas and trims each part. Example: "amo, amare ,amavi"
        /// gives ["amo", "amare", "amavi"]; an empty string gives a single empty element.
        /// </summary>
        public String[] getForms()
        {
            string[] aForms = m_oVocableEntity.Forms.Split((new char[] { ',' }));
            for (int i = 0; i < aForms.Length; i++)
            {
                aForms[i] = aForms[i].Trim();
            }
            return aForms;
        }

        /// <summary>
        /// Joins the form string and the Cave value with exactly three spaces between them.
        /// </summary>
        public string getFormenCaveString()
        {
            return this.getFormString() + "   " + m_oVocableEntity.Cave;
        }

        public string getFormString()
        {
            // Uses the series code and maximum lesson of this bean, so an unconstrained bean
            // passes "" and 0.
            return ObjectLoader.getFormString(m_oVocableEntity, m_strSeriesCode, m_iMaxLesson);
        }

        public String getForeignWordGerman()
        {
            return this.getForeignWord("de");
        }

        public String getForeignWordEnglish()
        {
            return this.getForeignWord("en");
        }

        public String getForeignWordFrench()
        {
            return this.getForeignWord("fr");
        }
        public String getForeignWordItalian()
        {
            return this.getForeignWord("it");
        }
        /// <summary>
        /// Returns the word of the first foreign word whose language code equals the argument
        /// exactly (case-sensitive string Equals), or "" when none matches.
        /// </summary>
        private string getForeignWord(String strLanguageCode)
        {
            IList oorForeignWords = m_oVocableEntity.Foreignword;
            IEnumerator oEnumerator = oorForeignWords.GetEnumerator();
            String oResult = "";

            while (oEnumerator.MoveNext())
            {
                ForeignwordEntity oForeignWord = (ForeignwordEntity)oEnumerator.Current;
                if (oForeignWord.Language.Code.Equals(strLanguageCode))
                {
                    oResult = oForeignWord.Word;
                    break;
                }
            }
            return oResult;
        }


        /// <summary>
        /// Order is fixed as German, English, French, Italian; a missing language shows up as "" in
        /// its slot.
        /// </summary>
        public String[] getForeignWords()
        {
            String[] oorResult =
                {
                    this.getForeignWordGerman(), this.getForeignWordEnglish(),
                    this.getForeignWordFrench(), this.getForeignWordItalian()
                                                                   };
            for (int i = 0; i < oorResult.Length; i++)
            {
                oorResult[i] = (oorResult[i].Length > 0) ? oorResult[i] : "";
            }
            return oorResult;
        }

        /// <summary>
        /// Joins junktur to translation, lesson, book and series so that the lesson, series and
        /// vocable conditions can all filter one query. Returns at once once a list is cached. Both
        /// predicates must already be set by the lesson-constrained constructor.
        /// </summary>
        private void loadJunkturen()
        {
            if (this.m_oJunkturList != null)
            {
                return;
            }
            RelationCollection oRelations =
                new RelationCollection(
                    new IRelation[]
                        {
                            JunkturEntity.Relations.Jun2TransEntityUsingJunkturid,
                            Jun2TransEntity.Relations.TranslationEntityUsingTranslationid,
                            TranslationEntity.Relations.Trans2LesEntityUsingTranslationid,
                            Trans2LesEntity.Relations.LessonEntityUsingLessonid,
                            LessonEntity.Relations.BookEntityUsingBookid,
                            BookEntity.Relations.SeriesEntityUsingSeriesid
                                          }
                    );
            IPredicateExpression oPredicate = new PredicateExpression();
            // Add on a PredicateExpression combines with AND, so all three conditions must hold.
            oPredicate.Add(m_oLessonsPredicate);
            oPredicate.Add(m_oSeriesPredicate);
            oPredicate.Add(TranslationFields.Vocableid == this.m_oVocableEntity.Id);

            JunkturCollection oCollection = new JunkturCollection();
            // A failed query is traced and the list stays null, so the next request loads again.
            try
            {
                oCollection.GetMulti(oPredicate, 0, null, oRelations);
            }
            catch (Exception oe)
            {
                Trace.WriteLine("ERROR - VocableBean - loadJunkturen: " + oe.Message);
                Trace.WriteLine(oe.StackTrace);
                return;
            }
            this.m_oJunkturList = oCollection.GetList();
        }

        /// <summary>
        /// iNumber is 1-based: with three junkturen, 3 reads index 2 and 4 returns null.
        /// </summary>
        public string getJunkturLatin(int iNumber)
        {
            if (m_oJunkturList == null)
            {
                loadJunkturen();
            }
            if (m_oJunkturList == null || m_oJunkturList.Count < iNumber)
            {
                return null;
            }
            JunkturEntity oJuncture = (JunkturEntity)this.m_oJunkturList[(iNumber - 1)];
            return oJuncture.Latintext;
        }

        /// <summary>
        /// Same lookup as getJunkturLatin, returning the translation text of the phrase instead of
        /// the Latin text.
        /// </summary>
        public string getJunkturGerman(int iNumber)
        {
            if (m_oJunkturList == null)
            {
                loadJunkturen();
            }
            if (m_oJunkturList == null || m_oJunkturList.Count < iNumber)
            {
                return null;
            }
            JunkturEntity oJuncture = (JunkturEntity)this.m_oJunkturList[(iNumber - 1)];
            return oJuncture.Translationtext;
        }

        /// <summary>
        /// Rebuilds the cache from scratch each time it is called. Callers only call it when the
        /// cache is null.
        /// </summary>
        private void loadTranslations()
        {
            TranslationCollection oTransCollection = new TranslationCollection();
            if (this.m_bLoadLessonDepending)
            {
                // Join path from translation through its lesson link, lesson and book to series,
                // so the lesson and series predicates can apply.
                RelationCollection oRelationCollection =
                    new RelationCollection(
                        new IRelation[]
                            {
                                TranslationEntity.Relations.Trans2LesEntityUsingTranslationid,
                                Trans2LesEntity.Relations.LessonEntityUsingLessonid,
                                LessonEntity.Relations.BookEntityUsingBookid,
                                BookEntity.Relations.SeriesEntityUsingSeriesid
                                              }
                        );
                IPredicateExpression oPredicate = new PredicateExpression();
                oPredicate.Add(m_oLessonsPredicate);
                oPredicate.AddWithAnd(m_oSeriesPredicate);
                oPredicate.AddWithAnd(TranslationFields.Vocableid == m_oVocableEntity.Id);

                // On failure the error is logged and the cache stays null, so the next request
                // loads again.
                try
                {
                    oTransCollection.GetMulti(
                        oPredicate,
                        0,
                        null,
                        oRelationCollection);
                }
                catch (Exception oe)
                {
                    logger.Error(oe.Message, "loadTranslations()");
                    logger.Error(oe.StackTrace);
                    return;
                }
            }
            else
            {
                // Unconstrained path: the entity's related translations with no lesson or series
                // filter.
                oTransCollection = m_oVocableEntity.Translation;
            }
            m_oTranslationsList = new ArrayList();
            IEnumerator oEnumerator = oTransCollection.GetEnumerator();
            while (oEnumerator.MoveNext())
            {
                TranslationEntity oTranslation = (TranslationEntity)oEnumerator.Current;
                // Each translation is wrapped together with this bean.
                m_oTranslationsList.Add(new TranslationBean(oTranslation, this));
            }
        }

        /// <summary>
        /// Runs a fresh query each call and caches nothing. It ignores the stored lesson predicate
        /// and keeps lessons numbered strictly above m_iMaxLesson within the series. Example:
        /// maximum 7 keeps lessons 8 and on. It needs the series predicate from the
        /// lesson-constrained constructor.
        /// </summary>
        public List<TranslationBean> getLaterTranslations()
        {
            TranslationCollection oTransCollection = new TranslationCollection();
            RelationCollection oRelationCollection =
                new RelationCollection(
                    new IRelation[]
                        {
                            TranslationEntity.Relations.Trans2LesEntityUsingTranslationid,
                            Trans2LesEntity.Relations.LessonEntityUsingLessonid,
                            LessonEntity.Relations.BookEntityUsingBookid,
                            BookEntity.Relations.SeriesEntityUsingSeriesid
                                          }
                    );
            IPredicateExpression oPredicate =
                new PredicateExpression(
                    new FieldCompareValuePredicate(LessonFields.Lessonnumber, ComparisonOperator.GreaterThan, m_iMaxLesson)
                    );
            oPredicate.AddWithAnd(m_oSeriesPredicate);
            oPredicate.AddWithAnd(TranslationFields.Vocableid == m_oVocableEntity.Id);

            try
            {
                oTransCollection.GetMulti(
                    oPredicate,
                    0,
                    null,
                    oRelationCollection);
            }
            catch (Exception oe)
            {
                // Errors are logged under the "loadTranslations()" label and yield an empty result
                // list.
                logger.Error(oe.Message, "loadTranslations()");
                logger.Error(oe.StackTrace);
            }

            List<TranslationBean> laterTranslations = new List<TranslationBean>();
            IEnumerator oEnumerator = oTransCollection.GetEnumerator();
            while (oEnumerator.MoveNext())
            {
                TranslationEntity oTranslation = (TranslationEntity)oEnumerator.Current;
                laterTranslations.Add(new TranslationBean(oTranslation, this));
            }
            return laterTranslations;
        }


        /// <summary>
        /// Lazy: the first call decides the contents from the flag at that moment, and later flag
        /// changes do not reload.
        /// </summary>
        public IList getTranslations()
        {
            if (m_oTranslationsList == null)
            {
                loadTranslations();
            }
            return this.m_oTranslationsList ?? new ArrayList();
        }

        /// <summary>
        /// Finds the lessons of the chosen series and lesson filter that teach this vocable, by
        /// joining lesson up through translation to vocable. IDs are kept once each, in first-seen
        /// order. Query exceptions are not caught here.
        /// </summary>
        public List<int> getLessonIDs()
        {
            List<int> idList = new List<int>();
            LessonCollection lessons = new LessonCollection();
            PredicateExpression p = new PredicateExpression();
            p.Add(m_oSeriesPredicate);
            p.Add(m_oLessonsPredicate);
            p.Add(VocableFields.Id == m_oVocableEntity.Id);
            RelationCollection r = new RelationCollection();
            r.Add(LessonEntity.Relations.BookEntityUsingBookid);
            r.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);
            r.Add(LessonEntity.Relations.Trans2LesEntityUsingLessonid);
            r.Add(Trans2LesEntity.Relations.TranslationEntityUsingTranslationid);
            r.Add(TranslationEntity.Relations.VocableEntityUsingVocableid);

            lessons.GetMulti(p, r);
            foreach (LessonEntity l in lessons)
            {
                if (!idList.Contains(l.Id))
                {
                    idList.Add(l.Id);
                }
            }

            return idList;
        }

        /// <summary>
        /// Removes from the translations in general the foreign words not to be learned by the
        /// user in the selected lesson. What remains are hints that the user may understand.
        /// </summary>
        /// <returns></returns>
        public List<String> getRelevantTranslationsForSelectedLesson()
        {
            List<String> aResult = new List<String>();
            // Clearing the flag means a load triggered here uses all of the entity's translations.
            // If getTranslations already filled the cache, the cached list is used as is. The flag
            // stays false afterwards.
            m_bLoadLessonDepending = false;
            if (m_oTranslationsList == null)
            {
                loadTranslations();
            }
            foreach (object oTranslation in m_oTranslationsList ?? new ArrayList())
            {
                TranslationBean oTransBean = (TranslationBean)oTranslation;
                // Words are merged across all translation beans, keeping first occurrence order
                // and dropping duplicates.
                foreach (String strWord in oTransBean.getRelevantTranslationsForSelectedLesson())
                {
                    if (!aResult.Contains(strWord))
                    {
                        aResult.Add(strWord);
                    }
                }
            }
            return aResult;
        }

        /// <summary>
        /// Removes from the translations in general the foreign words not to be learned by the
        /// user yet. What remains are hints that the user may understand.
        /// </summary>
        /// <returns></returns>
        public List<String> getRelevantTranslationsUptoSelectedLesson()
        {
            List<String> aResult = new List<String>();
            // Same flag reset and load rule as getRelevantTranslationsForSelectedLesson.
            m_bLoadLessonDepending = false;
            if (m_oTranslationsList == null)
            {
                loadTranslations();
            }
            foreach (object oTranslation in m_oTranslationsList ?? new ArrayList())
            {
                TranslationBean oTransBean = (TranslationBean)oTranslation;
                foreach (String strWord in oTransBean.getRelevantTranslationsUptoSelectedLesson())
                {
                    if (!aResult.Contains(strWord))
                    {
                        aResult.Add(strWord);
                    }
                }
            }
            return aResult;
        }

        /// <summary>
        /// Returns all translations, no matter if there are any lekcion constraints!
        /// </summary>
        /// <returns></returns>
        public List<String> getAllTranslationWords()
        {
            List<String> aResult = new List<String>();
            // Passing true asks LLBLGen to fetch the related translations again instead of reusing
            // an already loaded collection.
            TranslationCollection oTransCollection = m_oVocableEntity.GetMultiTranslation(true);
            foreach (TranslationEntity oTranslation in oTransCollection)
            {
                // Words are reached through each translation's sense, and duplicates across senses
                // and translations are dropped.
                GermanwordCollection oGermanwords = oTranslation.Sense.GermanwordCollectionViaSense2Word;
                foreach (GermanwordEntity oGermanword in oGermanwords)
                {
                    if (!aResult.Contains(oGermanword.Word))
                    {
                        aResult.Add(oGermanword.Word);
                    }
                }
            }

            return aResult;
        }
        /// <summary>
        /// Walks every translation's related lessons without any lesson or series filter and
        /// returns each lesson object once, as decided by the list's Contains check.
        /// </summary>
        public IList getLessons()
        {
            IEnumerator oTranslationsEnum = m_oVocableEntity.Translation.GetEnumerator();
            IList oorResult = new ArrayList();


            while (oTranslationsEnum.MoveNext())
            {
                TranslationEntity oTranslation = (TranslationEntity)oTranslationsEnum.Current;
                IEnumerator oLessonsEnum = oTranslation.LessonCollectionViaTrans2Les.GetEnumerator();
                while (oLessonsEnum.MoveNext())
                {
                    LessonEntity oLesson = (LessonEntity)oLessonsEnum.Current;
                    if (!oorResult.Contains(oLesson))
                    {
                        oorResult.Add(oLesson);
                    }
                }
            }
            return oorResult;
        }
        public string getSoundName()
        {
            return this.m_oVocableEntity.Ton;
        }
        public int getId()
        {
            return this.m_oVocableEntity.Id;
        }
        #endregion


        /// <summary>
        /// Null when the single-argument constructor was used.
        /// </summary>
        public int[] Lessons
        {
            get
            {
                return m_aLessons;
            }
        }
        /// <summary>
        /// Despite the plural name, this is the single highest lesson number (0 when
        /// unconstrained).
        /// </summary>
        public int MaxLessons
        {
            get
            {
                return m_iMaxLesson;
            }
        }

        /// <summary>
        /// Returns the code as passed in, not the upper-cased form used in the series predicate.
        /// </summary>
        public string SeriesCode
        {
            get
            {
                return this.m_strSeriesCode;
            }
        }
    }
}
