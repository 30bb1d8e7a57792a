/*
 * Event data carrying a single word from the Flash movie; the word is set once in the constructor
 * and can only be read afterwards.
 */

namespace Priderex.MemoduxPlus.GUI.Events
{
	/// <summary>
	/// Hilft als relevante Methode bei der Erzeugung einer Dictionaryanzeige.
	/// </summary>
	public class FLShowHelpEventArgs
	{
		private string m_strWord;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FLShowHelpEventArgs"/> class.
		/// </summary>
		/// <param name="strWord">The str word.</param>
		public FLShowHelpEventArgs(string strWord) 
		{
			// Stored exactly as given; null is not rejected.
			m_strWord = strWord;
		}		

		/// <summary>
		/// Gets the word.
		/// </summary>
		/// <value>The word.</value>
		public string Word 
		{
			get { return m_strWord; } 
		}
	}
}
