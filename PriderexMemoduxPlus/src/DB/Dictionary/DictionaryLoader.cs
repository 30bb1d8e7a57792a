/*
 * Looks up dictionary vocables for a typed word in two passes and returns one bean per distinct
 * vocable id. The first pass queries Completeform rows whose Word matches the input, so inflected
 * forms are found, and groups them by Vocableid into DictionaryVocableBean objects. The second
 * pass queries Vocable rows whose Word matches the input, so base words are found, and adds only
 * those not already produced by the first pass. Failures are logged and never thrown to the caller
 * once the queries start, so the caller may receive an empty or partial list.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB.Test.DB.Dictionary;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;

using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.DB.Dictionary
{
    class DictionaryLoader
    {
        private static Logger logger = Logger.getLogger(typeof(DictionaryLoader));

        public DictionaryLoader() { }

        /// <summary>
        /// Liefert alle Vokabeln zum String
        /// </summary>
        public static List<DictionaryVocableBean> loadVocablesForWord(string strWord)
        {
            // Words longer than 80 characters are rejected with an empty list and no query. A null
            // word throws right here, because this check sits before the try block.
            if (strWord.Length > 80)
            {
                return new List<DictionaryVocableBean>();
            }
            List<DictionaryVocableBean> ret = new List<DictionaryVocableBean>();
            try
            {
                //Suche Wort in vorkommen von completeform
                FieldCompareValuePredicate p = new FieldCompareValuePredicate(CompleteformFields.Word, ComparisonOperator.Equal, strWord.ToUpper());
                // The input is upper-cased and CaseSensitiveCollation is set, which in LLBLGen
                // compares against the upper-cased column, so the match does not depend on the
                // case of the typed word.
                p.CaseSensitiveCollation = true;
                PredicateExpression pe = new PredicateExpression(p);

                CompleteformCollection cfc = new CompleteformCollection();
                try
                {
                    // A missing file is only logged; cfc then stays empty and the method still
                    // goes on to the base-word search.
                    cfc.GetMulti(pe);
                }
                catch (System.IO.FileNotFoundException fnfe)
                {
                    logger.Error(fnfe.FileName, "loadVocablesForWord(String strWord)");
                }

                // Kept in step with ret: vocableIds[i] is always the id of ret[i], which is why
                // IndexOf on this list gives the matching index in ret.
                List<int> vocableIds = new List<int>();
                foreach (CompleteformEntity ce in cfc)
                {                  
                    // Example: rows with Vocableid 7, 3, 7 give ret = [bean 7, bean 3], and the
                    // second row for 7 is appended to ret[0] instead of creating a duplicate.
                    if (vocableIds.Contains(ce.Vocableid))
                    {
                        int indexOfDvb = vocableIds.IndexOf(ce.Vocableid);
                        ret[indexOfDvb].addCompleteForm(ce);

                    }
                    else
                    {
                        ret.Add(new DictionaryVocableBean(ce));
                        vocableIds.Add(ce.Vocableid);
                    }
                }
                //Suche in vocable, falls es den Suchbegriff schon gibt
                p = new FieldCompareValuePredicate(VocableFields.Word, ComparisonOperator.Equal, strWord.ToUpper());
                p.CaseSensitiveCollation = true;
                pe = new PredicateExpression(p);

                VocableCollection vc = new VocableCollection();
                try
                {
                    vc.GetMulti(pe);
                }
                catch (System.IO.FileNotFoundException fnfe)
                {
                    logger.Error(fnfe.FileName, "loadVocablesForWord(String strWord)");
                }

                foreach (VocableEntity ve in vc)
                {
                    // A base word whose id was already reached through an inflected form is
                    // skipped, so each vocable appears once, and inflected-form matches come first
                    // in the result.
                    if (!vocableIds.Contains(ve.Id))
                    {
                        ret.Add(new DictionaryVocableBean(ve));
                        vocableIds.Add(ve.Id);
                    }
                }
            }
            catch (Exception e)
            {
                // Any other error ends the search here, and whatever was gathered before the error
                // is still returned.
                logger.Error("Es ist ein unterwarteter Fehler beim suchen einer Vokabel im Dictionary aufgetreten: " + e.Message);
            }
            return ret;
        }
    }
}
