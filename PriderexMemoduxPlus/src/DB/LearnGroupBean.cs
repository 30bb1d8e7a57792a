/*
 * Read-only wrapper over one ScholaLg2LesRow that links a learning group to a word class. It
 * exposes the group's id and title and the word class's id and name.
 */
using Priderex.MemoduxPlus.DB.TypedViewClasses;

namespace Priderex.MemoduxPlus.DB
{
    public class LearnGroupBean
    {
        private Priderex.MemoduxPlus.DB.TypedViewClasses.ScholaLg2LesRow m_oLg2Les;

        public LearnGroupBean(ScholaLg2LesRow oLg2Les)
        {
            m_oLg2Les = oLg2Les;
        }

        public int getWordClassId()
        {
            return m_oLg2Les.Wcid;
        }

        public int getLearnGroupId()
        {
            return m_oLg2Les.Lgid;
        }

        public string getLearngroupTitle()
        {
            return m_oLg2Les.Title;
        }

        public string getWordClassName()
        {
            return m_oLg2Les.Wcname;
        }
    }
}
