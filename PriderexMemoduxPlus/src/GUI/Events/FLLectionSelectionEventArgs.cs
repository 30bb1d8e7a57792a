/*
 * Wraps one lection number, set once in the constructor and only readable afterwards through
 * Lectionnumber.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{
    public class FLLectionSelectionEventArgs
    {
        int m_iLectionnumber;

        public FLLectionSelectionEventArgs(int iLectionnumber)
        {
            m_iLectionnumber = iLectionnumber;
        }

        public int Lectionnumber
        {
            get
            {
                return m_iLectionnumber;
            }
        }
    }
}
