/*
 * Holds one learn group selection: the chosen lesson numbers, the list of candidate learn groups,
 * the selected positions in that list and the grammar type. The selection is stored as integer
 * indices into AllWordClassLearnGroups, not as the beans themselves. getAllSelectedLearnGroups and
 * getWordClassIds resolve those indices against the current list, so the list must be set and
 * every index must be in range when they are called. The lesson list is copied in the constructor.
 * The learn group list and the index list returned by getAllSelectedIndices are shared references,
 * so changes made outside the class change the wrapper too.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.BL.Schola;

namespace Priderex.MemoduxPlus.BL
{
	/// <summary>
	/// This class stores the selection(s) of all learnGroups (this class has no dependencies to Flash)
	/// </summary>
	public class LearnGroupSelectionWrapper
	{
		/// <summary>
		/// Lesson numbers; reading MaxSelectedLections sorts this list in place.
		/// </summary>
		private List<int> m_oSelectedLections;
		private List<LearnGroupBean> m_oAllWordClassLearnGroups;//The LearnGroups of all the selected lections
		/// <summary>
		/// Positions into m_oAllWordClassLearnGroups; nothing prevents duplicates, which then
		/// return the same bean twice from getAllSelectedLearnGroups but only one id from
		/// getWordClassIds.
		/// </summary>
		private List<int> m_iSelectedLearnGroups;
		private ScholaGrammarType m_eSelectionTyp;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="LearnGroupSelectionWrapper"/> class.
		/// </summary>
		/// <param name="oSelectedLections">Die selektierten Lectionsnummern(um das richtige Bild zu laden)</param>
		/// <param name="oAllWordClassLearnGroups">All learn gropus of the selectet lections</param>
		/// <param name="eSelectionTyp">Type of selection, ether grammar or forms</param>
		public LearnGroupSelectionWrapper(List<int> oSelectedLections, List<LearnGroupBean> oAllWordClassLearnGroups, ScholaGrammarType eSelectionTyp)
		{
			// The copy keeps later changes to the caller's list out of the wrapper, whereas the
			// SelectedLections setter stores the given list without copying it.
			m_oSelectedLections = new List<int>(oSelectedLections);
			m_iSelectedLearnGroups = new List<int>();
			// Kept by reference, so the caller and the wrapper share the same learn group list.
			m_oAllWordClassLearnGroups = oAllWordClassLearnGroups;
			m_eSelectionTyp = eSelectionTyp;

			// the initial selection is all learnGroups = empty list
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the selected indices.
		/// </summary>
		/// <param name="oIndices">The objects of indices.</param>
		public void SetSelectedIndices(object[] oIndices)
		{
			// Each item goes through Convert.ToInt32, and items that cannot be converted are
			// logged and skipped so the rest still count; for example {"2", 5, "x"} gives [2, 5],
			// and a null item becomes index 0.
			m_iSelectedLearnGroups.Clear();

			foreach(object item in oIndices)
			{
				try
				{
					 m_iSelectedLearnGroups.Add(Convert.ToInt32(item));
				}
				catch (Exception)
				{
					logger.Warning("'"+item.ToString()+"' konnte nicht als Selectedindex gespeichert werden, da nur ganzalige Werte zulässig sind", "SetSelectedIndices");
				}
			}

		}

		/// <summary>
		/// Selects all learn groups.
		/// </summary>
		public void SelectAllLearnGroups()
		{
			// Selects every position from 0 to Count-1, so AllWordClassLearnGroups must not be
			// null here.
			m_iSelectedLearnGroups.Clear();

			for(int i=0; i<m_oAllWordClassLearnGroups.Count; i++)
			{
				m_iSelectedLearnGroups.Add(i);
			}
		}

		/// <summary>
		/// Clears the selected indices.
		/// </summary>
		public void ClearSelectedIndices()
		{
			m_iSelectedLearnGroups.Clear();
		}

		/// <summary>
		/// Removes the selected word class.
		/// </summary>
		public void RemoveSelectedWordClass()
		{
			// Only the learn group list is dropped and the selected indices stay, so a new list
			// must be set before the selection is resolved again.
			m_oAllWordClassLearnGroups = null;
		}

		/// <summary>
		/// Sets the selected indices.
		/// </summary>
		/// <param name="oIndices">The list of indices.</param>
		public void SetSelectedIndices(List<int> oIndices)
		{
			m_iSelectedLearnGroups.Clear();
			// Copies the elements, so later changes to oIndices do not change the selection.
			m_iSelectedLearnGroups.AddRange(oIndices);
		}
	
		/// <summary>
		/// Adds the selected index.
		/// </summary>
		/// <param name="iIndex">the new selected index.</param>
		public void AddSelectedIndex(int iIndex)
		{
			m_iSelectedLearnGroups.Add(iIndex);
		}

		/// <summary>
		/// Removes the selected index.
		/// </summary>
		/// <param name="iIndex">the unwanted index.</param>
		public void RemoveSelectedIndex(int iIndex)
		{
			// Removes only the first occurrence of the value and does nothing if it is absent.
			m_iSelectedLearnGroups.Remove(iIndex);
		}

		#region Get Methoden

		/// <summary>
		/// Gets all selected indices.
		/// </summary>
		/// <returns>the stored indices as a list. </returns>
		public List<int> getAllSelectedIndices()
		{
			// Returns the live list, not a copy, so a caller that edits it edits the selection.
			return m_iSelectedLearnGroups;
		}


		/// <summary>
		/// Gets all the selected learn groups.
		/// </summary>
		/// <returns>the selected learn groups.</returns>
		public List<LearnGroupBean> getAllSelectedLearnGroups()
		{
			List<LearnGroupBean> oSelectedLearnGroups = new List<LearnGroupBean>();

			foreach(int iIndex in m_iSelectedLearnGroups)
			{
				// Every stored index must be valid for AllWordClassLearnGroups, otherwise the
				// indexer throws ArgumentOutOfRangeException.
				oSelectedLearnGroups.Add(AllWordClassLearnGroups[iIndex]);
			}

			return oSelectedLearnGroups;
		}

		#endregion

		#endregion

		/// <summary>
		/// Title of the selectet lessons (for the form)
		/// </summary>
		/// <value>The selected lections.</value>
		public List<int> SelectedLections
		{
			get { return m_oSelectedLections; }
			set { m_oSelectedLections = value;}
		}

		/// <summary>
		/// Gets the max selected lection.
		/// </summary>
		/// <value>The max selected lection.</value>
		public int MaxSelectedLections
		{
			get 
			{
				// Sorting in place leaves SelectedLections in ascending order afterwards; for
				// example [3, 7, 5] becomes [3, 5, 7] and 7 is returned, while an empty list
				// throws.
				m_oSelectedLections.Sort();
				return m_oSelectedLections[m_oSelectedLections.Count-1];
			}
		}

		/// <summary>
		/// Gets or sets the LearnGroups.
		/// </summary>
		/// <value>The LearnGroups.</value>
		public List<LearnGroupBean> AllWordClassLearnGroups
		{
			get { return m_oAllWordClassLearnGroups; }
			set { m_oAllWordClassLearnGroups = value;}
		}

		/// <summary>
		/// Gets or sets the type of the selection.
		/// </summary>
		/// <value>The type of the selection.</value>
		public ScholaGrammarType SelectionTyp
		{
			get { return m_eSelectionTyp; }
			set { m_eSelectionTyp = value; }
		}

		/// <summary>
		/// Returns the Name of the WordClass (works only for one selected WordClass)
		/// </summary>
		public string getWordClass()
		{
			// Reads the first learn group of the whole list, not of the selection, so the result
			// is only meaningful when all groups share one word class; an empty list throws.
			return m_oAllWordClassLearnGroups[0].getWordClassName();
		}

		/// <summary>
		/// Returns all the existing WordClassIds. This methode returns an empty list if no item is selected.
		/// </summary>
		/// <returns>a list of WordclassIds</returns>
		public List<int> getWordClassIds()
		{
			// Keeps the order of first appearance; selected beans with word class ids 4, 2, 4 give
			// [4, 2].
			List<int> wordClassIds = new List<int>();
			
			foreach (LearnGroupBean bean in getAllSelectedLearnGroups())
			{
				if (!wordClassIds.Contains(bean.getWordClassId()))
				{
					wordClassIds.Add(bean.getWordClassId());
				}
			}

			return wordClassIds;
		}


		/// <summary>
		/// Returns true if learnGroups come from word classes which need some more infos like gender or reflexiv
		/// </summary>
		public bool isClassGroupDepending()
		{
			string sWordclass = getWordClass();
			
			// The comparison uses exact, case-sensitive names, so any other spelling returns
			// false.
			if (sWordclass.Equals("Verb") || sWordclass.Equals("Substantiv") || sWordclass.Equals("Adjektiv") || sWordclass.Equals("Pronomina"))
			{
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// Logger
		/// </summary>
		private static Logger logger = Logger.getLogger(typeof(MainFrame));
	}
}
