/*
 * Carries one vocable search term; it is fixed at construction and read through the Vocable
 * property.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{
    public class SearchVocableEventArgs  
    {
        private string m_strVocable;
 
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="strVocable">Vocable to search for</param>
		public SearchVocableEventArgs(string strVocable) 
        {
            m_strVocable = strVocable;
        }

        public string Vocable 
        {
            get { return m_strVocable; }
        }
    }
}
