/*
 * Stack of page class names, kept in one instance that is created on first access. Pages push
 * their full class name with AddHistoryEntry, and back handlers pop one with GetPreviousPage and
 * build that page. The end of the list is the top of the stack.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.BL
{
	/// <summary>
	/// This singleton stores the class names of previous pages (like a
	/// browser history)
	/// </summary>
	public class NavigationHistory
	{
		private static NavigationHistory s_oInstance;
		private List<string> m_oFullnameHistoryList;

		private NavigationHistory()
		{
			m_oFullnameHistoryList = new List<string>();
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>The instance.</value>
		public static NavigationHistory Instance
		{
			get
			{
				// The instance is created on the first read of Instance and reused afterwards.
				if (s_oInstance == null)
				{
					s_oInstance = new NavigationHistory();
				}

				return s_oInstance;
			}
		}

		/// <summary>
		/// Adds a page to the top of the history stack
		/// </summary>
		/// <param name="strFullclassname">Full class name of the page</param>
		public void AddHistoryEntry(string strFullclassname)
		{
			m_oFullnameHistoryList.Add(strFullclassname);
		}

		/// <summary>
		/// Removes and returns the page on the top of the history stack
		/// </summary>
		/// <returns>Full class name of the page, or null if the history is empty</returns>
		public string GetPreviousPage()
		{
			//HACK: Bei falschen Button
			if (m_oFullnameHistoryList.Count == 0)
			{
				// An empty history yields null instead of throwing, so callers must cope with
				// null.
				return null;
			}

			// The top is the last element; with [A, B, C] this returns C and leaves [A, B].
			string strPreviousPage = m_oFullnameHistoryList[m_oFullnameHistoryList.Count-1];
			m_oFullnameHistoryList.RemoveAt(m_oFullnameHistoryList.Count - 1);
			return strPreviousPage;
		}

		/// <summary>
		/// Removes all history entries.
		/// </summary>
		public void ClearHistory()
		{
			m_oFullnameHistoryList.Clear();
		}

		/// <summary>
		/// Returns the entire history as a list
		/// </summary>
		/// <value>entire history stack.</value>
		public List<string> FullHistoryPath
		{
			// Returns the live list, so changes to it change the history.
			get { return m_oFullnameHistoryList; }
		}
	}
}
