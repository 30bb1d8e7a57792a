/*
 * Event arguments for starting a lesson pass the area and class name on to the navigation
 * arguments, and those for checking answers carry the given answers.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{
    public class FLStartLessonClickEventArgs : FLNavigateEventArgs
    {
        public FLStartLessonClickEventArgs(string strArea, string strClassname) : base(strArea, strClassname)
        {
        }
    }

    public class FLCheckAnswerEventArgs
    {
        private string[] m_strAnswers;

        /// <summary>
        /// params lets callers list answers one by one, and the array is returned unchanged by
        /// Answers.
        /// </summary>
        public FLCheckAnswerEventArgs(params string[] strAnswers)
        {
            this.m_strAnswers = strAnswers;
        }
        /// <summary>
        /// Die Antworten auf die Übungsfragen
        /// </summary>
        public string[] Answers
        {
            get
            {
                return this.m_strAnswers;
            }
        }
    }
}
