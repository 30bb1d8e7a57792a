/*
 * Builds the inflection pages for one vocable under one grammar rule wrapper. getPages queries the
 * lesson view for rows that match the vocable id, the wrapper's word class name and its
 * upper-cased series code, and leaves out forms tied to three listed form value short names.
 * createPages then cuts the rows into pages wherever Sortpage changes. The wrapper turns each row
 * into an element, and only pages that hold forms are kept. m_oPages exists only after getPages
 * has run, so getPageCount needs that call first.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.DB.Arena
{
    public class ArenaFlectionVocable
    {
        protected ArenaGrammarRuleWrapper m_oGrammarRuleWrapper;
        protected VocableEntity m_oVocableEntity;
        protected List<ArenaFlectionPage> m_oPages;

        private static Logger logger = Logger.getLogger(typeof(ArenaFlectionVocable));

        public ArenaFlectionVocable(ArenaGrammarRuleWrapper oGrammarRuleWrapper, VocableEntity oVocableEntity)
        {
            this.m_oGrammarRuleWrapper = oGrammarRuleWrapper;
            this.m_oVocableEntity = oVocableEntity;
        }

        public List<ArenaFlectionPage> getPages()
        {
            // The first call runs loadPages; later calls return the same list.
            if (this.m_oPages == null)
            {
                m_oPages = new List<ArenaFlectionPage>();
                loadPages();
            }
            return m_oPages;
        }

        public int getPageCount()
        {
            return m_oPages.Count;
        }

        public String getVocable()
        {
            return m_oVocableEntity.Word;
        }

        public String getForm()
        {
            return m_oVocableEntity.Forms;
        }

        protected virtual void loadPages()
        {
            System.DateTime start = System.DateTime.Now;

            VwScholaFlectionLessonCollection oFlectionCollection = new VwScholaFlectionLessonCollection();
            IPredicate pVocableid = new FieldCompareValuePredicate(VwScholaFlectionLessonFields.Vocableid, ComparisonOperator.Equal, m_oVocableEntity.Id);
            IPredicate pWordclass = new FieldCompareValuePredicate(VwScholaFlectionLessonFields.Wcname, ComparisonOperator.Equal, m_oGrammarRuleWrapper.getWordClassName());
            // The series code is upper-cased and compared with case-sensitive collation, so only
            // stored codes in upper case match.
            FieldCompareValuePredicate pSeriescode = new FieldCompareValuePredicate(VwScholaFlectionLessonFields.Seriescode, ComparisonOperator.Equal, m_oGrammarRuleWrapper.SeriesCode.ToUpper());
            pSeriescode.CaseSensitiveCollation = true;

            IPredicateExpression oFilter = new PredicateExpression(pVocableid);
            oFilter.Add(pWordclass);
            oFilter.Add(pSeriescode);

            IRelationCollection oRelations = new RelationCollection();
            oRelations.Add(FormEntity.Relations.Fv2FormEntityUsingFormid);
            oRelations.Add(Fv2FormEntity.Relations.FormvalueEntityUsingFormvalueid);
            String[] oShortnames = { "Nf.:", "Vok.", "Adv." };
            FieldCompareRangePredicate pShortname = new FieldCompareRangePredicate(FormvalueFields.Shortname, oShortnames);
            // The final argument true negates this set predicate. A row is kept only if its Formid
            // is not among the ids of forms that reach, through Fv2Form, a form value with one of
            // the short names above.
            IPredicate pFormid = new FieldCompareSetPredicate(VwScholaFlectionLessonFields.Formid, FormFields.Id, SetOperator.In, pShortname, oRelations, true);

            oFilter.Add(pFormid);

            // Only FileNotFoundException is caught and logged by its file name; any other
            // exception from the query or from createPages leaves this method.
            try
            {
                oFlectionCollection.GetMulti(oFilter);
                DateTime oEnd = System.DateTime.Now;
                TimeSpan oZeit = oEnd - start;
                logger.Verbose("1.Duration to load: " + oZeit.ToString(), "loadPages()");

                // start is reset so that the second log entry measures createPages alone.
                start = System.DateTime.Now;
                createPages(oFlectionCollection);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                logger.Error(ex.FileName, "loadPages()");
            }
            DateTime oEnd2 = System.DateTime.Now;
            TimeSpan oZeit2 = oEnd2 - start;
            logger.Verbose("2.Duration to load: " + oZeit2.ToString(), "loadPages()");
        }

        private void createPages(VwScholaFlectionLessonCollection oFlectionCollection)
        {
            // This is the starting page before any row is read. strCurrentSortpage starts empty,
            // so the first row with a non-empty Sortpage replaces this page, and the page is only
            // kept if HashForms is true.
            ArenaFlectionPage oArenaFlectionPage = new ArenaFlectionPage("DUMMY", this);
            string strCurrentSortpage = "";
            foreach (VwScholaFlectionLessonEntity oEntity in oFlectionCollection)
            {
                // Pages follow runs of equal Sortpage values in row order: rows with Sortpage A,
                // A, B, A give three pages, A, B and a second A.
                if (oEntity.Sortpage.Equals(strCurrentSortpage) == false)
                {
                    if (oArenaFlectionPage.HashForms)
                        m_oPages.Add(oArenaFlectionPage);

                    strCurrentSortpage = oEntity.Sortpage;
                    oArenaFlectionPage = new ArenaFlectionPage(strCurrentSortpage, this);
                }
                // The wrapper may return null for a row; such a row adds nothing, though it can
                // still open a new page.
                ArenaFlectionElement oArenaFlectionElement = m_oGrammarRuleWrapper.getFlectionElement(m_oVocableEntity.Classgroup.Code, oEntity);
                if (oArenaFlectionElement != null)
                    oArenaFlectionPage.addGrammar(oArenaFlectionElement);
            }
            // Adds the last open page, which the loop never adds by itself.
            if (oArenaFlectionPage.HashForms)
                m_oPages.Add(oArenaFlectionPage);
        }

        public String getWordClassName()
        {
            return this.m_oGrammarRuleWrapper.getWordClassName();
        }

        /// <summary>
        /// Gibt die Form des Vokabels zurück.
        /// </summary>
        public String getFormString()
        {
            return ObjectLoader.getFormString(m_oVocableEntity, m_oGrammarRuleWrapper.SeriesCode, m_oGrammarRuleWrapper.MaxSelectedLection);
        }

        public ArenaGrammarRuleWrapper GrammarRuleWrapper
        {
            get
            {
                return m_oGrammarRuleWrapper;
            }
        }
    }
}
