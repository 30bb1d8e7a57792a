/*
 * Wraps one vocable, backed either by a VwArenaEntity view row or by a VocableEntity, and answers
 * IVocable questions about it: its id, its word, its German translations, its word classes and the
 * lessons it occurs in. Every getter checks the view row first and falls back to the entity. The
 * predicate given to the constructor is shared by the translation query and the lesson queries.
 * getAllGermanWords adds a vocable id condition to that same object, so lesson queries made after
 * it also carry that condition.
 */
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.Tools;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB
{
    public class ArenaVocableBean : IVocable
    {
        private static Logger logger = Logger.getLogger(typeof (ArenaVocableBean));

        public static string VERB = "Verb";
        public static string SUBSTANTIV = "Substantiv";
        public static string ADJEKTIV = "Adjektiv";
        public static string ADVERB = "Adverb";
        public static string KONJUNKTION = "Konjunktion";

        private readonly VwArenaEntity m_oVocable;
        /// <summary>
        /// Null until getAllGermanWords first runs; afterwards it holds the cached list of
        /// translations without duplicates.
        /// </summary>
        private List<string> m_strGermanWords; // gesammelte deutsche Wörter

        private readonly VocableEntity m_oVocableE;
        /// <summary>
        /// Empty when the one-argument constructor is used.
        /// </summary>
        private readonly IPredicateExpression m_oConstraint;

        public ArenaVocableBean(VwArenaEntity oVocable)
        {
            m_oVocable = oVocable;
            m_oConstraint = new PredicateExpression();
        }

        public ArenaVocableBean(VwArenaEntity oVocable, IPredicateExpression oConstraint)
        {
            m_oVocable = oVocable;
            m_oConstraint = oConstraint;
        }

        public ArenaVocableBean(VocableEntity oVocableE, IPredicateExpression oConstraint)
        {
            m_oVocableE = oVocableE;
            m_oConstraint = oConstraint;
        }

        public int getId()
        {
            if (m_oVocable != null)
            {
                return m_oVocable.Vocableid;
            }
            return m_oVocableE.Id;
        }

        public string getWord()
        {
            if (m_oVocable != null)
            {
                return m_oVocable.Word;
            }
            return m_oVocableE.Word;
        }

        public List<string> getAllGermanWords()
        {
            if (m_strGermanWords == null)
            {
                m_strGermanWords = new List<string>();

                if (m_oVocable != null)
                {
                    // The condition is added to the shared predicate object itself, so the
                    // caller's expression and this bean's later queries see it as well.
                    m_oConstraint.Add(VwArenaGwFields.Vocableid == m_oVocable.Vocableid);
                }
                else
                {
                    m_oConstraint.Add(VwArenaGwFields.Vocableid == m_oVocableE.Id);
                }

                var oVwArenaGwCollection = new VwArenaGwCollection();
                try
                {
                    oVwArenaGwCollection.GetMulti(m_oConstraint);
                }
                catch (System.IO.FileNotFoundException e)
                {
                    logger.Error(e.FileName, "getAllGermanWords()");
                }

                foreach (VwArenaGwEntity oVwArenaGwEntity in oVwArenaGwCollection)
                {
                    // Several view rows can carry the same German word, so duplicates are dropped
                    // while the order of first appearance is kept.
                    if (!m_strGermanWords.Contains(oVwArenaGwEntity.Word))
                    {
                        m_strGermanWords.Add(oVwArenaGwEntity.Word);
                    }
                }
            }
            return m_strGermanWords;
        }

        public List<string> getWordClass()
        {
            var lst = new List<string>();
            if (m_oVocable != null)
            {
                // Word classes come from the related VwWordclass rows; duplicates are skipped, and
                // the list is rebuilt on every call.
                foreach (VwWordclassEntity oEntity in m_oVocable.VwWordclass)
                {
                    if (!lst.Contains(oEntity.Wc))
                    {
                        lst.Add(oEntity.Wc);
                    }
                }
            }
            else
            {
                foreach (VwWordclassEntity oEntity in m_oVocableE.VwWordclass)
                {
                    if (!lst.Contains(oEntity.Wc))
                    {
                        lst.Add(oEntity.Wc);
                    }
                }
            }
            return lst;
        }

        public List<int> getLessonNumbers()
        {
            var lst = new List<int>();
            if (m_oVocable != null)
            {
                // The related VwArenaGw rows are filtered by the shared constraint. Each lesson
                // number is listed once, in the order first met, and nothing is cached.
                foreach (VwArenaGwEntity oEntityGw in m_oVocable.GetMultiVwArenaGw(false, m_oConstraint))
                {
                    if (!lst.Contains(oEntityGw.Lessonnumber))
                    {
                        lst.Add(oEntityGw.Lessonnumber);
                    }
                }
            }
            else
            {
                foreach (VwArenaGwEntity oEntity in m_oVocableE.GetMultiVwArenaGw(false, m_oConstraint))
                {
                    if (!lst.Contains(oEntity.Lessonnumber))
                    {
                        lst.Add(oEntity.Lessonnumber);
                    }
                }
            }

            return lst;
        }

        public List<int> getLessonIDs()
        {
            var lst = new List<int>();
            if (m_oVocable != null)
            {
                // Same walk as getLessonNumbers, but it collects the distinct Lessonid values,
                // again with a fresh query on each call.
                foreach (VwArenaGwEntity oEntityGw in m_oVocable.GetMultiVwArenaGw(false, m_oConstraint))
                {
                    if (!lst.Contains(oEntityGw.Lessonid))
                    {
                        lst.Add(oEntityGw.Lessonid);
                    }
                }
            }
            else
            {
                foreach (VwArenaGwEntity oEntity in m_oVocableE.GetMultiVwArenaGw(false, m_oConstraint))
                {
                    if (!lst.Contains(oEntity.Lessonid))
                    {
                        lst.Add(oEntity.Lessonid);
                    }
                }
            }

            return lst;
        }

        public override bool Equals(object obj)
        {
            // Two beans are equal when they have the same runtime type and the same vocable id,
            // whether a view row or an entity backs them.
            if (obj != null && obj.GetType() == GetType() && getId() == ((ArenaVocableBean) obj).getId())
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The id itself serves as the hash, which agrees with Equals comparing ids only.
            return getId();
        }
    }
}
