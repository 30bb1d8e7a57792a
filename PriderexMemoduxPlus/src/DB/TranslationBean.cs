/*
 * Wraps one translation of a Latin word's sense and answers lookups on it through the LLBLGen
 * entities. It can return all German words of the sense, the words that count for the vocable's
 * series and lessons, and the phrases linked to the translation with their German texts. Both
 * relevance lookups first query the translation-to-lesson links for the series and lessons held by
 * the VocableBean. If nothing matches they return an empty array; otherwise they pick words from
 * the sense, falling back to every word of the sense. Equality and hashing use only the
 * translation ID.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections;

namespace Priderex.MemoduxPlus.DB
{
    public class TranslationBean
    {
        #region Static

        private static Logger logger = Logger.getLogger(typeof(TranslationBean));

        #endregion

        /// <summary>
        /// Sense of the translation, read in both constructors. The German words and the
        /// sense-to-word links are taken from it.
        /// </summary>
        private SenseEntity m_oSense;
        private TranslationEntity m_oTranslation;
        /// <summary>
        /// Supplies the series code and the lessons for the relevance lookups. It is null after the
        /// one-argument constructor, so both getRelevant methods need the two-argument constructor.
        /// </summary>
        private VocableBean   m_oVocable;

        /// <summary>
		/// Constructor
		/// </summary>
        public TranslationBean(TranslationEntity oTranslation)
		{
            m_oTranslation = oTranslation;
            m_oSense = oTranslation.Sense;
            m_oVocable = null;
		}

		/// <summary>
		/// Constructor for performance supply
		/// </summary>
        public TranslationBean(TranslationEntity oTranslation, VocableBean oVocable)
        {
            m_oTranslation = oTranslation;
            m_oSense = oTranslation.Sense;
            m_oVocable = oVocable;
        }

		/// <summary>
		/// Gets all existing translations of the sense
		/// </summary>
        public List<String> getAllExistingTranslations()
		{
            // Reads the sense's German words through the sense-to-word link, in the order the
            // collection returns them. A sense without words gives an empty list.
            System.Collections.IList oWords = m_oSense.GermanwordCollectionViaSense2Word.GetList();
            List<String> asTranslations = new List<String>();
            for (int i = 0; i < oWords.Count; i++)
                asTranslations.Add(((GermanwordEntity)oWords[i]).Word);

            return asTranslations;
		}

        public override bool Equals(object obj)
        {
          // Equal only to an object of the exact same runtime type with the same ID, so a subclass
          // instance never equals a base instance.
          if(obj != null && obj.GetType() == this.GetType() && this.ID == ((TranslationBean)obj).ID)
            return true;
 
          return false;
        }

        public override int GetHashCode()
        {
          // Matches Equals, because equal beans share the translation ID and therefore the hash.
          return this.ID.GetHashCode();
        }

        /// <summary>
        /// Gets relevant translations for vocable
        /// </summary>
        public String[] getRelevantTranslationsForSelectedLesson()
        {
          //Check existance of relevant translations
          RelationCollection relations = new RelationCollection();
          // Joins each link row to its translation, lesson, book and series, so the filter below
          // can test the series code and the lesson number.
          relations.Add(Trans2LesEntity.Relations.TranslationEntityUsingTranslationid);
          relations.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
          relations.Add(LessonEntity.Relations.BookEntityUsingBookid);
          relations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);

          PredicateExpression filter = new PredicateExpression();
          // The vocable's series code is upper-cased and compared with case-sensitive collation,
          // so a value such as "abc" matches only a stored "ABC".
          FieldCompareValuePredicate seriespred = new FieldCompareValuePredicate(SeriesFields.Code, ComparisonOperator.Equal, m_oVocable.SeriesCode.ToUpper());
          seriespred.CaseSensitiveCollation = true;
          filter.Add(seriespred);
          // The lesson number must be one of the values in Lessons, since the range predicate is
          // an IN test.
          filter.Add(new FieldCompareRangePredicate(LessonFields.Lessonnumber, m_oVocable.Lessons));
          filter.Add(TranslationFields.Id == m_oTranslation.Id);

          Trans2LesCollection oTrans2Les = new Trans2LesCollection();
          // Fetches all matching link rows, with no limit and no sort.
          oTrans2Les.GetMulti(filter, 0, null, relations);

          // The translation has no link in the chosen series and lessons, so the result is empty
          // and there is no fallback.
          if (oTrans2Les.Count == 0)
          {
              return new String[0];
          }

          //Check all existing translations if they are relevant for this Translation

          System.Collections.IList translations = m_oSense.Sense2Word.GetList();
          System.Collections.ArrayList relevanttranslations = new System.Collections.ArrayList();
          
          Sense2WordEntity sense2word;
          Series2Sense2WordEntity oRelevanceTester;

          // Each word of the sense is tested against the link rows in turn. It is added at the
          // first row for which FetchUsingPK with that row's series, the word link's ID and the
          // translation finds no Series2Sense2Word record. The break keeps one word from being
          // added more than once.
          for (int i = 0; i < translations.Count; i++)
          {
              sense2word = (Sense2WordEntity)translations[i];
              oRelevanceTester = new Series2Sense2WordEntity();
              for(int j = 0; j < oTrans2Les.Count;j++)
              {
                  if (!oRelevanceTester.FetchUsingPK(oTrans2Les[j].Seriesid, sense2word.Id, oTrans2Les[j].Translationid))
                  {
                      relevanttranslations.Add(sense2word.Germanword.Word);
                      break;
                  }
              }
          }

          // Copies the untyped ArrayList into a typed string array.
          String[] returnvalue = null;
          if (relevanttranslations.Count > 0)
          {
              returnvalue = new String[(int)relevanttranslations.Count];
              for (int i = 0; i < relevanttranslations.Count; i++)
                  returnvalue[i] = (String)relevanttranslations[i];
          }
          else
          {
              // If no word was picked, every German word of the sense is returned. The result is
              // then empty only if the sense has no words.
              returnvalue = getAllExistingTranslations().ToArray();
          }

              return returnvalue;
            
        }

        /// <summary>
        /// Gets relevant translations for vocable
        /// </summary>
        public String[] getRelevantTranslationsUptoSelectedLesson()
        {
            //Check existance of relevant translations
            RelationCollection relations = new RelationCollection();
            relations.Add(Trans2LesEntity.Relations.TranslationEntityUsingTranslationid);
            relations.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
            relations.Add(LessonEntity.Relations.BookEntityUsingBookid);
            relations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid);

            PredicateExpression filter = new PredicateExpression();
            FieldCompareValuePredicate seriespred = new FieldCompareValuePredicate(SeriesFields.Code, ComparisonOperator.Equal, m_oVocable.SeriesCode.ToUpper());
            seriespred.CaseSensitiveCollation = true;
            filter.Add(seriespred);
            // Differs from the method above only here: instead of a set of lessons, the lesson
            // number must be at or below MaxLessons. With MaxLessons 12, links in lessons 9 and
            // 12 count and lesson 15 does not.
            filter.Add(new FieldCompareValuePredicate(LessonFields.Lessonnumber, ComparisonOperator.LessEqual, m_oVocable.MaxLessons));
            filter.Add(TranslationFields.Id == m_oTranslation.Id);

            Trans2LesCollection oTrans2Les = new Trans2LesCollection();
            oTrans2Les.GetMulti(filter, 0, null, relations);

            // Same empty result as above when no link matches.
            if (oTrans2Les.Count == 0)
            {
                return new String[0];
            }

            //Check all existing translations if they are relevant for this Translation

            System.Collections.IList translations = m_oSense.Sense2Word.GetList();
            System.Collections.ArrayList relevanttranslations = new System.Collections.ArrayList();

            Sense2WordEntity sense2word;
            Series2Sense2WordEntity oRelevanceTester;

            for (int i = 0; i < translations.Count; i++)
            {
                sense2word = (Sense2WordEntity)translations[i];
                oRelevanceTester = new Series2Sense2WordEntity();
                // Same word-picking rule as in getRelevantTranslationsForSelectedLesson.
                for (int j = 0; j < oTrans2Les.Count; j++)
                {
                    if (!oRelevanceTester.FetchUsingPK(oTrans2Les[j].Seriesid, sense2word.Id, oTrans2Les[j].Translationid))
                    {
                        relevanttranslations.Add(sense2word.Germanword.Word);
                        break;
                    }
                }
            }

            String[] returnvalue = null;
            if (relevanttranslations.Count > 0)
            {
                returnvalue = new String[(int)relevanttranslations.Count];
                for (int i = 0; i < relevanttranslations.Count; i++)
                    returnvalue[i] = (String)relevanttranslations[i];
            }
            else
            {
                // Same fallback to all words of the sense.
                returnvalue = getAllExistingTranslations().ToArray();
            }

            return returnvalue;

        }

        /// <summary>
        /// iNumber is 1-based into the translation's phrase list, and the method returns null when
        /// there are fewer phrases. With three phrases, 3 reads index 2 and 4 gives null.
        /// </summary>
        public String getJunkturLatin(int iNumber)
        {
            System.Collections.IList junkturlist = m_oTranslation.JunkturCollectionViaJun2Trans.GetList();
            if(junkturlist.Count < iNumber)
                return null;

            JunkturEntity oJunktur = (JunkturEntity)junkturlist[iNumber - 1];

            return oJunktur.Latintext;
        }

        /// <summary>
        /// Same lookup as getJunkturLatin, but returns the phrase's German text.
        /// </summary>
        public String getJunkturGerman(int iNumber)
        {
            System.Collections.IList junkturlist = m_oTranslation.JunkturCollectionViaJun2Trans.GetList();
            if (junkturlist.Count < iNumber)
                return null;

            JunkturEntity oJunktur = (JunkturEntity)junkturlist[iNumber - 1];

            return oJunktur.Translationtext;
        }

        /// <summary>
        /// Flattens the phrases into one array that alternates Latin and German. Entry 2k is the
        /// Latin text of phrase k+1 and entry 2k+1 is its translation; with no phrases the array is
        /// empty.
        /// </summary>
        public String[] getJunkturs()
        {
            System.Collections.IList junkturlist = m_oTranslation.JunkturCollectionViaJun2Trans.GetList();
            List<String> junktursandtanslations = new List<String>();
            foreach (JunkturEntity oJunktur in junkturlist)
            {
                junktursandtanslations.Add(oJunktur.Latintext);
                junktursandtanslations.Add(oJunktur.Translationtext);
            }
            return junktursandtanslations.ToArray();
        }

        /// <summary>
        /// The translation's ID, which is the only value Equals and GetHashCode compare.
        /// </summary>
        public Int32 ID
        {
            get
            {
                return m_oTranslation.Id;
            }
        }
    }
}
