/*
 * Carries the values of a word drop reported by a Flash game in a read-only holder. The word, the
 * NextWord flag, the target and a content array are set once in the constructor and exposed only
 * through getters.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{
    /// <summary>
    /// Packs information for DropWord events of Flash.
    /// </summary>
    public class FLDropWordEventArgs
    {
        private string m_strWord;
        private bool m_bNextWord;
        private string m_strTarget;
        /// <summary>
        /// The array reference is stored as given rather than copied, so any change the caller
        /// makes after construction shows through ContentArray.
        /// </summary>
        private string[] m_strContentArray;

        public FLDropWordEventArgs(string strWord, bool bNextWord, string strTarget, string[] strContentArray)
        {
            m_strWord = strWord;
            m_bNextWord = bNextWord;
            m_strTarget = strTarget;
            m_strContentArray = strContentArray;
        }

        public string Word
        {
            get
            {
                return m_strWord;
            }
        }

        public bool NextWord
        {
            get
            {
                return m_bNextWord;
            }
        }

        public string Target
        {
            get
            {
                return m_strTarget;
            }
        }
        
        public string[] ContentArray
        {
            get
            {
                return m_strContentArray;
            }
        }
    }
}
