/*
 * Represents one vocable for inflection practice. It queries the vocable's inflected forms for
 * each word class from a database view, turns each row into a flection element through the grammar
 * rule wrapper, and groups those elements into pages. While building the pages it indexes every
 * element by its written form in two hashtables: one holds all forms, the other only the forms
 * that are shown. The answer check, the counting and the folder lookups all read these tables, so
 * getPages must run before them. The answer check compares the learner's attributes with the
 * attribute sets of all forms written the same way, and merges forms that differ only in gender.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.Schola
{
    public class FlectionVocable
    {
        /***********************************************************
         * Klassendefinition Schola-Vokabel
         **********************************************************/
        private static Logger logger = Logger.getLogger(typeof(FlectionVocable));

        /// <summary>
        /// Supplies the word class ids, the series code, the selected lesson range and the factory
        /// that turns view rows into flection elements.
        /// </summary>
        protected GrammarRuleWrapper m_oGrammarRuleWrapper;
        protected VocableEntity m_oVocableEntity;
        /// <summary>
        /// Stays null until getPages runs, so getPageCount and getFlectionsToLearn need getPages to
        /// have been called first.
        /// </summary>
        protected List<FlectionPage> m_oPages;

        // hash for proof wroten and showed form
        private Hashtable m_oFlectionsProofHash = new Hashtable();
        /// <summary>
        /// Same key as the table above, but filled only with elements whose IsShowValue is true, so
        /// it is a subset of the proof table.
        /// </summary>
        private Hashtable m_oFlectionsShowProofHash = new Hashtable();

        public FlectionVocable(GrammarRuleWrapper oGrammarRuleWrapper, VocableEntity oVocableEntity)
        {
            m_oGrammarRuleWrapper = oGrammarRuleWrapper;
            m_oVocableEntity = oVocableEntity;
        }

        /// <summary>
        /// The first call builds the page list by loading flections and appending the pages created
        /// from them; later calls return the same list instance.
        /// </summary>
        public List<FlectionPage> getPages(bool bShowNotLearnForms)
        {
            if (m_oPages == null)
            {
                m_oPages = new List<FlectionPage>();
                loadPages(bShowNotLearnForms);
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

        public int getVocableId()
        {
            return m_oVocableEntity.Id;
        }

        /// <summary>
        /// Two instances are equal only if their runtime types match exactly and they refer to the
        /// same vocable id, so subclass and base instances never compare equal.
        /// </summary>
        public override bool Equals(object oObj)
        {
            if (oObj != null && oObj.GetType() == this.GetType() && this.getVocableId() == ((FlectionVocable)oObj).getVocableId())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes the vocable id alone, which keeps the result consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.getVocableId().GetHashCode();
        }

        public String getForm()
        {
            return m_oVocableEntity.Forms;
        }

        /// <summary>
        /// Creates pages from each word class collection in turn, so pages for the first word class
        /// id come before those of the next.
        /// </summary>
        protected virtual void loadPages(bool bShowNotLearnForms)
        {
            List<VwScholaFlectionLessonCollection> oFlectionCollectionList = loadFlections();
            foreach (VwScholaFlectionLessonCollection oFlectionCollection in oFlectionCollectionList)
            {
                createPages(oFlectionCollection, bShowNotLearnForms);
            }

        }

        /// <summary>
        /// Runs one query per word class id and returns one collection per successful query, in
        /// word class order.
        /// </summary>
        public List<VwScholaFlectionLessonCollection> loadFlections()
        {
            List<VwScholaFlectionLessonCollection> oFlectionCollectionList = new List<VwScholaFlectionLessonCollection>();
            VwScholaFlectionLessonCollection oFCollection;
            foreach (int wordclassId in m_oGrammarRuleWrapper.getWordClassIds())
            {
                oFCollection = new VwScholaFlectionLessonCollection();
                IPredicate wordPrediction = new FieldCompareValuePredicate(VwScholaFlectionLessonFields.Vocableid, ComparisonOperator.Equal, m_oVocableEntity.Id);
                IPredicate wordClassPrediction = new FieldCompareValuePredicate(VwScholaFlectionLessonFields.Wcid, ComparisonOperator.Equal, wordclassId);
                // The series code is upper-cased and compared with case-sensitive collation, so
                // only stored codes written in upper case can match.
                FieldCompareValuePredicate seriescodePrediction = new FieldCompareValuePredicate(VwScholaFlectionLessonFields.Seriescode, ComparisonOperator.Equal, m_oGrammarRuleWrapper.SeriesCode.ToUpper());
                seriescodePrediction.CaseSensitiveCollation = true;

                IPredicateExpression expression = new PredicateExpression(wordPrediction);
                expression.Add(wordClassPrediction);
                expression.Add(seriescodePrediction);
                try
                {
                    oFCollection.GetMulti(expression);
                    oFlectionCollectionList.Add(oFCollection);
                }
                catch (FileNotFoundException ex)
                {
                    // A missing file is only logged, and that word class is left out of the result
                    // instead of aborting the whole load.
                    logger.Error(ex.FileName, "loadPages()");
                }
            }
            return oFlectionCollectionList;
        }

        /// <summary>
        /// Starts a new page whenever the sort page or the word class name changes from the
        /// previous row, so rows must arrive grouped; a page number that reappears after another
        /// one gives a second page.
        /// </summary>
        private void createPages(VwScholaFlectionLessonCollection oFlectionCollection, bool bShowNotLearnForms)
        {
            // This placeholder receives rows only while they carry an empty sort page and word
            // class name; otherwise it stays empty and is never added.
            FlectionPage oPage = new FlectionPage("DUMMY", this);
            String strOldPagenumber = "";
            String strOldWordClass = "";
            FlectionElement oFlectionElement;
            foreach (VwScholaFlectionLessonEntity oFlectionLessonEntity in oFlectionCollection)
            {
                if (!oFlectionLessonEntity.Sortpage.Equals(strOldPagenumber) || !oFlectionLessonEntity.Wcname.Equals(strOldWordClass))
                {
                    // Empty pages are dropped, which covers rows for which the wrapper returned no
                    // element.
                    if (oPage.GrammarList.Count > 0)
                    {
                        m_oPages.Add(oPage);
                    }
                    strOldPagenumber = oFlectionLessonEntity.Sortpage;
                    strOldWordClass = oFlectionLessonEntity.Wcname;
                    oPage = new FlectionPage(strOldPagenumber, this);
                }
                oFlectionElement = m_oGrammarRuleWrapper.getFlectionElement(m_oVocableEntity.Classgroup.Code, oFlectionLessonEntity, bShowNotLearnForms);
                if (oFlectionElement != null)
                {
                    oPage.addGrammar(oFlectionElement);
                    List<FlectionElement> oList;

                    // A Hashtable returns null for a missing key, so the first element with a
                    // given written form creates its list and later ones append to it.
                    if (m_oFlectionsProofHash[oFlectionElement.FlectionValue] == null)
                    {
                        oList = new List<FlectionElement>();
                        m_oFlectionsProofHash.Add(oFlectionElement.FlectionValue, oList);
                    }
                    else
                        oList = (List<FlectionElement>)m_oFlectionsProofHash[oFlectionElement.FlectionValue];
                    oList.Add(oFlectionElement);

                    if (oFlectionElement.IsShowValue == true)
                    {
                        oList = null;
                        if (m_oFlectionsShowProofHash[oFlectionElement.FlectionValue] == null)
                        {
                            oList = new List<FlectionElement>();
                            m_oFlectionsShowProofHash.Add(oFlectionElement.FlectionValue, oList);
                        }
                        else
                        {
                            oList = (List<FlectionElement>)m_oFlectionsShowProofHash[oFlectionElement.FlectionValue];
                        }
                        oList.Add(oFlectionElement);
                    }
                }
            }
            // Flushes the last page, which the loop adds only when a change is detected.
            if (oPage.GrammarList.Count > 0)
            {
                m_oPages.Add(oPage);
            }
        }

        /// <summary>
        /// Returns true when the chosen word class and attributes match any single attribute set
        /// among the elements written like oAskFlection.
        /// </summary>
        public bool isCorrectForm(string strWordClass, string[] aAttributeValues, FlectionElement oAskFlection)
        {
            List<String> oOriginalAttributeValues = new List<string>();
            // Wortklasse
            bool bWordClass = true;
            // When the names differ, the word class may still be given inside the attribute values
            // as its short name. This is the "a, um" convention described below.
            if (!oAskFlection.WordClassName.Equals(strWordClass))
            {
                bWordClass = false;
                // zwei Wörterklassen bei Fall "a, um".
                // Konvention "WordClass-Attribut1 Attribut2 WordClass Attribut3"
                foreach (String strWordClassName in aAttributeValues)
                {
                    if (strWordClassName.Equals(WordClass.shortName(oAskFlection.WordClassName)))
                    {
                        bWordClass = true;
                        break;
                    }
                }
            }
            else
            {
                // For infinite word classes and Gerund, the short name and "Sg." are added to the
                // learner's values, because the stored attribute sets appear to contain them.
                if (WordClass.isInfiniteWordClass(oAskFlection.WordClassName))
                {
                    oOriginalAttributeValues.Add(WordClass.shortName(oAskFlection.WordClassName));
                }

                // bei Gerund muss Numerus Sg vorliegen.
                if (WordClass.shortName(oAskFlection.WordClassName).Equals("Gerund"))
                {
                    oOriginalAttributeValues.Add("Sg.");
                }
            }
            if (!bWordClass)
            {
                return false;
            }
            // Attributes
            foreach (String strValue in aAttributeValues)
            {
                // Values are normalised into single attributes. "Nom., Akk." splits at commas into
                // "Nom." and "Akk.", and "Gen. Pl." splits at the space into "Gen." and "Pl.".
                // Values containing "Pers.", "Fut. 1" or "Fut. 2" stay whole, and empty values are
                // skipped.
                if (strValue.Contains<char>(','))
                {
                    // Durch das Komma der Vollformen werden die Attribute aufgelöst
                    foreach (String strNew in strValue.Split(','))
                    {
                        oOriginalAttributeValues.Add(strNew.Trim());
                    }
                }
                else if (strValue.Contains<char>(' ') && !strValue.Contains("Pers.") && !strValue.Contains("Fut. 1") && !strValue.Contains("Fut. 2") && !strValue.Contains(","))
                {
                    foreach (String strNew in strValue.Split(' '))
                    {
                        oOriginalAttributeValues.Add(strNew.Trim());
                    }
                }
                else if (strValue.Length > 0)
                {
                    oOriginalAttributeValues.Add(strValue.Trim());
                }
            }
            // This list exists only if oAskFlection's written form was indexed by createPages
            // during getPages.
            List<FlectionElement> oTmpSameWrittenElements = (List<FlectionElement>)m_oFlectionsProofHash[oAskFlection.FlectionValue];
            List<List<String>> matrix = valuesToString(oTmpSameWrittenElements);
            // Anzahl der im Quiz auszuschließenden Formen für diesen Übungstyp und diese Serie
            int iExcludeCount = ObjectLoader.getAttributesToExclude(m_oGrammarRuleWrapper.SeriesCode, m_oGrammarRuleWrapper.MaxSelectedLection, oAskFlection.WordClassName).Count;
            bool isCorrect = false;
            foreach (List<String> oTmpAttributeList in matrix)
            {
                // Elemente die ausgeschlossen werden sollen werden abgezogen, so dass die orginal_count zur Übung stimmt
                if ((oTmpAttributeList.Count - iExcludeCount) == oOriginalAttributeValues.Count)
                {
                    isCorrect = true;
                    foreach (String oAttr in oOriginalAttributeValues)
                    {
                        if (!oTmpAttributeList.Contains(oAttr))
                        {
                            isCorrect = false;
                            break;
                        }
                    }
                    if (isCorrect)
                    {
                        break;
                    }
                }
            }
            return isCorrect;
        }

        /// <summary>
        /// Builds one attribute-shortname list per group of same-written elements. Elements that
        /// differ only in gender are folded into the first such element, and each one adds its
        /// gender shortname to that list.
        /// </summary>
        private List<List<String>> valuesToString(List<FlectionElement> oFlectionElementList)
        {
            List<int> oPositionList = new List<int>();
            List<List<String>> oListOfList = new List<List<String>>();
            for (int i = 0; i < oFlectionElementList.Count; i++)
            {
                // oPositionList records the indexes already used, including those absorbed as
                // gender variants, so each element contributes to exactly one list.
                if (!oPositionList.Contains(i))
                {
                    oPositionList.Add(i);
                    FlectionElement oElement = oFlectionElementList[i];
                    FormvalueCollection oFormValueList = oElement.getForm().FormvalueCollectionViaFv2Form;
                    bool bIsGenderValue = false;
                    List<String> oStringList = new List<String>();

                    // Attribute/Values Transform
                    for (int j = 0; j < oFormValueList.Count; j++)
                    {
                        FormvalueEntity oFormValue = oFormValueList[j];
                        if (oFormValue.Formattribute.Name.Equals("Genus"))
                            bIsGenderValue = true;
                        oStringList.Add(oFormValue.Shortname);
                    }
                    if (bIsGenderValue)
                    {
                        // Only later elements are compared. For example, A = [Nom., Sg., m.] and B
                        // = [Nom., Sg., n.] give the list [Nom., Sg., m., n.], and B is skipped
                        // from then on.
                        for (int j = i + 1; j < oFlectionElementList.Count; j++)
                        {
                            FlectionElement oNewElement = oFlectionElementList[j];
                            if (hasGender(oNewElement.getForm().FormvalueCollectionViaFv2Form))
                            {
                                // Sind die Unterschiede zwischen den Geschlechtern die einzigen Unterschiede?
                                // dann für die untersuchung als gleich behandeln
                                String strGender = getGenderDiffer(oElement.getForm().FormvalueCollectionViaFv2Form, oNewElement.getForm().FormvalueCollectionViaFv2Form);
                                if (strGender != null)
                                {
                                    oPositionList.Add(j);
                                    oStringList.Add(strGender);
                                }
                            }
                        }
                    }
                    oListOfList.Add(oStringList);
                }
            }
            return oListOfList;
        }

        private bool hasGender(FormvalueCollection oList)
        {
            foreach (FormvalueEntity oFormValue in oList)
            {
                if (oFormValue.Formattribute.Name.Equals("Genus"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns B's gender shortname when both collections have the same size and every
        /// non-gender value of B has a value in A with the same Name; otherwise it returns null.
        /// </summary>
        private String getGenderDiffer(FormvalueCollection oListA, FormvalueCollection oListB)
        {
            // gleiche Anzahl an FormValues?
            if (oListA.Count != oListB.Count)
                return null;
            String strGender = null;
            bool bError = false;
            // bError actually means "matched". It is reset for each non-gender value, and the loop
            // stops at the first value of B that has no match in A.
            foreach (FormvalueEntity oFormValueB in oListB)
            {
                if (oFormValueB.Formattribute.Name.Equals("Genus"))
                {
                    strGender = oFormValueB.Shortname;
                }
                else
                {
                    bError = false;
                    foreach (FormvalueEntity oFormValueA in oListA)
                    {
                        if (oFormValueB.Name.Equals(oFormValueA.Name))
                        {
                            bError = true;
                            break;
                        }
                    }
                    if (!bError)
                        break;
                }
            }

            // If B holds only gender values, bError stays false and null is returned. A gender
            // read before a failed match is discarded in the same way.
            if (bError)
                return strGender;
            else
                return null;
        }

        /// <summary>
        /// Returns null when no element has this written form.
        /// </summary>
        public List<FlectionElement> getSameWrittenElementsForProof(String strKey)
        {
            return (List<FlectionElement>)m_oFlectionsProofHash[strKey];
        }

        public List<FlectionElement> getSameWrittenElementsToShow(String strKey)
        {
            return (List<FlectionElement>)m_oFlectionsShowProofHash[strKey];
        }

        /// <summary>
        /// Concatenates the grammar lists of all pages in page order, so it includes every element
        /// createPages kept.
        /// </summary>
        public List<FlectionElement> getFlectionsToLearn()
        {
            List<FlectionElement> oList = new List<FlectionElement>();
            foreach (FlectionPage oPage in m_oPages)
            {
                oList.AddRange(oPage.GrammarList);
            }
            return oList;
        }

        /// <summary>
        /// Counts the elements with this written form that are to be learned, counting gender-only
        /// variants once. The key must exist in the table, because the list is not checked for
        /// null.
        /// </summary>
        public int getSameWrittenElementsCount(String strKey)
        {
            List<FlectionElement> oList = (List<FlectionElement>)m_oFlectionsProofHash[strKey];
            List<int> oPositionList = new List<int>();
            int iCounter = 0;
            for (int i = 0; i < oList.Count; i++)
            {
                FlectionElement oElement = oList[i];
                if (!oPositionList.Contains(i))
                {
                    if (oElement.IsLearnFlection)
                    {
                        oPositionList.Add(i);
                        iCounter++;
                        // Variants absorbed here are marked as used even when they are not learn
                        // flections themselves, so they are never counted separately.
                        if (hasGender(oElement.getForm().FormvalueCollectionViaFv2Form))
                        {
                            for (int j = i + 1; j < oList.Count; j++)
                            {
                                FlectionElement oNewElement = oList[j];
                                if (hasGender(oNewElement.getForm().FormvalueCollectionViaFv2Form))
                                {
                                    String strGender = getGenderDiffer(oElement.getForm().FormvalueCollectionViaFv2Form, oNewElement.getForm().FormvalueCollectionViaFv2Form);
                                    if (strGender != null)
                                    {
                                        oPositionList.Add(j);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return iCounter;
        }

        /// <summary>
        /// Collects the distinct folders of the shown elements with this written form. If those
        /// folders come from more than one page, ExtendedFolderName is set on all of them.
        /// </summary>
        public List<FlectionFolder> getAllFoldersToShow(String strKey)
        {
            List<FlectionFolder> oList = new List<FlectionFolder>();
            bool bSamePage = true;
            FlectionPage oTmpPage = null;
            foreach (FlectionElement oElement in getSameWrittenElementsToShow(strKey))
            {
                if (oElement.IsShowValue)
                {
                    if (!oList.Contains(oElement.Folder))
                    {
                        oList.Add(oElement.Folder);
                        // Pages are compared only when a new folder is added, and each is compared
                        // with the page of the previous new folder.
                        if (oTmpPage != null && !oTmpPage.Equals(oElement.Page))
                            bSamePage = false;
                        oTmpPage = oElement.Page;
                    }
                }
            }

            if (!bSamePage)
            {
                foreach (FlectionFolder oFolder in oList)
                {
                    oFolder.ExtendedFolderName = true;
                }
            }
            return oList;
        }

        /// <summary>
        /// Delegates to ObjectLoader, using this vocable together with the wrapper's series code
        /// and selected lesson range.
        /// </summary>
        public String getFormString()
        {
            return ObjectLoader.getFormString(m_oVocableEntity, m_oGrammarRuleWrapper.SeriesCode, m_oGrammarRuleWrapper.MaxSelectedLection);
        }

        public GrammarRuleWrapper GrammarRuleWrapper
        {
            get
            {
                return m_oGrammarRuleWrapper;
            }
        }
    }
}
