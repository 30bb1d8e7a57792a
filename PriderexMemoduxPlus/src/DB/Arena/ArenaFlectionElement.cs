/*
 * Represents one cell of a flection table: either a real inflection row from the lesson view or a
 * placeholder that carries only a sort number. The sort row is the element's identity for both
 * equality and ordering, and the getters give placeholders neutral values such as empty strings,
 * -1, or false for IsExisting. Folder and Page are assigned from outside after construction, and
 * the display name is resolved through the page's vocable once and then cached.
 */
using System;

using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.CollectionClasses;

namespace Priderex.MemoduxPlus.DB.Arena
{
    public class ArenaFlectionElement : IComparable
    {
        private static Logger logger = Logger.getLogger(typeof(ArenaFlectionElement));

        private bool m_bLearnFlection;
        private VwScholaFlectionLessonEntity m_oFlection;
        private ArenaFlectionFolder m_oFolder;
        private ArenaFlectionPage m_oPage;
        private string m_strFlectionName;
        private string m_strSortnumber = "";


        public ArenaFlectionElement(VwScholaFlectionLessonEntity oFlection, bool bLearnFlection)
        {
            m_oFlection = oFlection;
            m_bLearnFlection = bLearnFlection;
        }

        /// <summary>
        /// Placeholder constructor: with no row, SortRow and SortPage both return this sort number,
        /// and IsLearnFlection stays false.
        /// </summary>
        public ArenaFlectionElement(string strSortnumber)
        {
            m_oFlection = null;
            m_strSortnumber = strSortnumber;
        }

        public override bool Equals(object oObj)
        {
            if (oObj.GetType() == GetType())
            {
                // Elements are equal when their sort rows match; a plain string is also accepted
                // and matched against SortRow.
                if (this.SortRow == ((ArenaFlectionElement)oObj).SortRow)
                {
                    return true;
                }
            }
            else if (oObj.GetType() == "".GetType())
            {
                return this.SortRow.Equals(oObj);
            }
            return false;
        }

        int IComparable.CompareTo(object oObj)
        {
            if (oObj.GetType() == this.GetType())
            {
                // Ordering uses the string comparison of sort rows, so numeric-looking values
                // compare as text; for example, "10" sorts before "9".
                return SortRow.CompareTo(((ArenaFlectionElement)oObj).SortRow);
            }
            else
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public override int GetHashCode()
        {
            return SortRow == null ? 0 : SortRow.GetHashCode();
        }


        public FormEntity getForm()
        {
            return ObjectLoader.getFormEntity(m_oFlection.Formid);
        }

        #region getter
        public FormvalueCollection FormValues { get { return ObjectLoader.getFormEntity(m_oFlection.Formid).FormvalueCollectionViaFv2Form; } }

        public string FlectionValue { get { if(m_oFlection != null) return m_oFlection.Flection; return ""; } }
        public string FlectionName 
        { 
            get 
            {
                // The name is computed on first read and cached, including any fallback value, so
                // later reads never query again; this read goes through Page, so Page must be set
                // before the first read for a real row.
                if (m_strFlectionName == null)
                {
                    if(m_oFlection != null)
                    {
                        m_strFlectionName = ObjectLoader.getFlectionFormString(m_oFlection.Wcid, 
                                                                               m_oFlection.Formid, 
                                                                               m_oPage.Vocable.GrammarRuleWrapper.SeriesCode, 
                                                                               m_oPage.Vocable.GrammarRuleWrapper.MaxSelectedLection);
                    }
                    // When the lookup gives nothing, the row's form code is used instead, or an
                    // empty string for a placeholder or a missing code.
                    if (m_strFlectionName == null || m_strFlectionName.Length == 0)
                    {
                        m_strFlectionName = ((m_oFlection != null && m_oFlection.Formcode != null) ? m_oFlection.Formcode : "");
                    }
                }

                return m_strFlectionName;
            } 
        }
        public int FormLessonnumber { get { if (m_oFlection != null) { return m_oFlection.Lessonnumber; } return -1; } }
        public string SortColumn { get { if(m_oFlection != null) {return m_oFlection.Sortcolumn;}return "";} }
        public string SortRow { get { if (m_oFlection != null) { return m_oFlection.Sortrow; } return m_strSortnumber; } }
        public string SortPage { get { if (m_oFlection != null) { return m_oFlection.Sortpage; } return m_strSortnumber; } }
        public bool IsLearnFlection { get { return m_bLearnFlection; } }
        public string SortFolder { get { if (m_oFlection != null) { return m_oFlection.Sortfolder; } return ""; } }
        public bool IsExisting { get { return m_oFlection != null; } }
        public ArenaFlectionFolder Folder { get { return m_oFolder; } set { m_oFolder = value; } }
        public ArenaFlectionPage Page { get { return m_oPage; } set { m_oPage = value; } }
        public int WordClassId { get { if (m_oFlection != null) { return m_oFlection.Wcid; } return -1; } }
        #endregion
    }
}
