/*
 * Holds, as one shared instance, the learn groups for grammar tests and the selection wrappers
 * built from them. LoadAndSortLearnGroups loads the groups for the selected lessons and series
 * code and sorts them into five lists by word class name. Until a load succeeds, those lists are
 * null. The removal methods keep the wrapper list and the current wrapper in step, while the test
 * type and number of forms are plain settings.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.BL.Schola;

namespace Priderex.MemoduxPlus.BL
{
    public class LearnGroupSelection
    {
        #region Attributes
        /// <summary>
        /// Liste aller Selektionswrapper
        /// </summary>
        private List<LearnGroupSelectionWrapper> m_oWrapperList;
        /// <summary>
        /// The wrapper currently in use; the setter accepts any value, so it need not be in
        /// m_oWrapperList.
        /// </summary>
        private LearnGroupSelectionWrapper m_oCurrentWrapper;
        private ScholaGrammarTestType m_eTestType;

        private List<LearnGroupBean> m_oLearnGroupsForVerb;
        private List<LearnGroupBean> m_oLearnGroupsForSubstantiv;
        private List<LearnGroupBean> m_oLearnGroupsForPronoun;
        private List<LearnGroupBean> m_oLearnGroupsForAdjective;
        private List<LearnGroupBean> m_oLearnGroupsForInfinitVerbs;

        /// <summary>
        /// Starts at 30 until set through NumberOfForms.
        /// </summary>
        private int m_iNumberOfForms = 30;

        private static Logger logger = Logger.getLogger(typeof(LearnGroupSelection));

        /// <summary>
        /// Created on first access to Instance and then shared for the life of the process.
        /// </summary>
        private static LearnGroupSelection s_oInstance = null;
        #endregion

        private LearnGroupSelection()
        {
            m_oWrapperList = new List<LearnGroupSelectionWrapper>();
        }

        public static LearnGroupSelection Instance
        {
            get
            {
                if (s_oInstance == null)
                {
                    s_oInstance = new LearnGroupSelection();
                }
                return s_oInstance;
            }
        }

        public bool LoadAndSortLearnGroups(ScholaGrammarType oType)
        {
            List<LearnGroupBean> oLearnGroups = ObjectLoader.loadLearnGroupList(DataContainer.Instance.SelectedLectionnumbers,
                ResourcesLocations.GetSeriesCode(), oType);

            // A null or empty result leaves the five lists as they were after the last successful
            // load, so they stay null if no load has succeeded yet.
            if (oLearnGroups != null && oLearnGroups.Count > 0)
            {
                // Every successful load creates fresh lists, so groups from an earlier call never
                // mix with the new ones.
                m_oLearnGroupsForVerb = new List<LearnGroupBean>();
                m_oLearnGroupsForSubstantiv = new List<LearnGroupBean>();
                m_oLearnGroupsForPronoun = new List<LearnGroupBean>();
                m_oLearnGroupsForAdjective = new List<LearnGroupBean>();
                m_oLearnGroupsForInfinitVerbs = new List<LearnGroupBean>();
                foreach (LearnGroupBean oLearnGroupBean in oLearnGroups)
                {
                    switch (oLearnGroupBean.getWordClassName())
                    {
                        case "Verb":
                            m_oLearnGroupsForVerb.Add(oLearnGroupBean);
                            break;
                        case "Substantiv":
                            m_oLearnGroupsForSubstantiv.Add(oLearnGroupBean);
                            break;
                        case "Adjektiv":
                            m_oLearnGroupsForAdjective.Add(oLearnGroupBean);
                            break;
                        case "Pronomina":
                            m_oLearnGroupsForPronoun.Add(oLearnGroupBean);
                            break;
                        // Any word class name other than the four above, including unknown ones,
                        // ends up in m_oLearnGroupsForInfinitVerbs.
                        default:
                            m_oLearnGroupsForInfinitVerbs.Add(oLearnGroupBean);
                            break;
                    }
                }
                return true;
            }
            else
            {
                // The lesson range in the message depends on the type: for ALLFORMS_ALLWORDS it
                // starts at 1, for example "1 - 5"; otherwise it runs from FirstLectionNumber, for
                // example "3 - 5".
                logger.Warning(
                    "Für das Lehrwerk '" + ResourcesLocations.GetSeriesCode() +
                    "' und die Lektion(en) " +
                    ((oType == ScholaGrammarType.ALLFORMS_ALLWORDS) ? "1 - " + DataContainer.Instance.LastLectionNumber : DataContainer.Instance.FirstLectionNumber + " - " + DataContainer.Instance.LastLectionNumber) +
                    " stehen keine Formen zur Verfügung",
                    "LoadAndSortLearnGroups(" + (oType == ScholaGrammarType.ALLFORMS_ALLWORDS) + ")");
                return false;
            }
        }

        #region Methods for SelectionWrapper handling

        public void ClearWrapperList()
        {
            m_oWrapperList.Clear();
        }

        public void AddSelectionWrapper(LearnGroupSelectionWrapper oWrapper)
        {
            // List.Contains compares with Equals, so a wrapper equal to one already listed is not
            // added twice.
            if (!m_oWrapperList.Contains(oWrapper))
                m_oWrapperList.Add(oWrapper);
        }

        public void RemoveWrapper(LearnGroupSelectionWrapper oWrapper)
        {
            m_oWrapperList.Remove(oWrapper);
            // When the current wrapper is removed, the last remaining wrapper becomes current, or
            // null if the list is now empty; for example, removing the current B from A, B, C
            // makes C current.
            if (oWrapper.Equals(m_oCurrentWrapper))
            {
                if (m_oWrapperList.Count > 0)
                    m_oCurrentWrapper = m_oWrapperList[m_oWrapperList.Count - 1];
                else
                    m_oCurrentWrapper = null;
            }
        }

        public LearnGroupSelectionWrapper RemoveWrapperAt(int iIndex)
        {
            // An index at or past the end returns null instead of throwing; unlike RemoveWrapper,
            // this leaves the current wrapper unchanged.
            if (iIndex < m_oWrapperList.Count)
            {
                LearnGroupSelectionWrapper oSelectionWrapper = m_oWrapperList[iIndex];
                m_oWrapperList.RemoveAt(iIndex);
                return oSelectionWrapper;
            }
            return null;
        }

        #endregion

        #region Attribute-Accessors
        public List<LearnGroupSelectionWrapper> AllSelectionWrapper
        {
            // Returns the internal list itself, so changes made by callers change this instance's
            // wrapper list.
            get
            {
                return m_oWrapperList;
            }
        }

        public int SelectionWrapperCount
        {
            get
            {
                return m_oWrapperList.Count;
            }
        }

        public LearnGroupSelectionWrapper CurrentSelectionWrapper
        {
            get
            {
                return m_oCurrentWrapper;
            }
            set
            {
                m_oCurrentWrapper = value;
            }
        }

        public List<LearnGroupBean> LearnGroupsForVerb
        {
            get
            {
                return m_oLearnGroupsForVerb;
            }
        }

        public List<LearnGroupBean> LearnGroupsForInfinitVerbs
        {
            get
            {
                return m_oLearnGroupsForInfinitVerbs;
            }
        }

        public List<LearnGroupBean> LearnGroupsForSubstantiv
        {
            get
            {
                return m_oLearnGroupsForSubstantiv;
            }
        }

        public List<LearnGroupBean> LearnGroupsForPronoun
        {
            get
            {
                return m_oLearnGroupsForPronoun;
            }
        }

        public List<LearnGroupBean> LearnGroupsForAdjective
        {
            get
            {
                return m_oLearnGroupsForAdjective;
            }
        }
        public int NumberOfForms
        {
            get { return m_iNumberOfForms; }
            set { m_iNumberOfForms = value; }
        }

        public ScholaGrammarTestType TestType
        {
            get { return m_eTestType; }
            set { m_eTestType = value; }
        }
        #endregion
    }
}
