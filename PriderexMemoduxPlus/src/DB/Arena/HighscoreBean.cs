/*
 * Wraps one stored high-score row so an exercise can record a result and the arena can rank
 * results. Either constructor fills or adopts the wrapped entity, and every property reads and
 * writes straight through to it, so changes made through the bean are what save() persists.
 * CompareTo defines the ranking used when beans are sorted: the better success rate comes first,
 * then less time per answered question, then the more recent date.
 */
using System;

using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB.EntityClasses;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.DB.Arena
{
    public class HighscoreBean : IComparable
    {
        private static Logger logger = Logger.getLogger(typeof(HighscoreBean));

        /// <summary>
        /// instance of highscoreEntity which is wrapped
        /// </summary> 
        private HighscoreEntity m_oHighscoreEntity;

        /// <summary>
        /// Values start at 1 and are stored as their int value in the entity, so COIN_EXERCISE is
        /// kept as 2 and DECLINEINTIME_EXERCISE as 3; reordering the members would change what
        /// stored rows mean.
        /// </summary>
        public enum ExcerciseType { ONEFROMFOUR_EXERCISE = 1, COIN_EXERCISE, DECLINEINTIME_EXERCISE };

        /// <summary>
        /// Builds a new entity from a finished exercise result; nothing is written until save() is
        /// called.
        /// </summary>
        public HighscoreBean(string strName, string strLectionstring, ExcerciseType eExerciseType, DateTime oDateTime, int iCorrect, int iWrong, int iNotAnswered, int iTimeInSeconds)
        {
            m_oHighscoreEntity = new HighscoreEntity();
            m_oHighscoreEntity.Name = strName;
            m_oHighscoreEntity.Lessonstring = strLectionstring;
            m_oHighscoreEntity.Datetime = oDateTime;
            m_oHighscoreEntity.Correctanswers = iCorrect;
            m_oHighscoreEntity.Incorrectanswers = iWrong;
            m_oHighscoreEntity.Notanswered = iNotAnswered;
            m_oHighscoreEntity.Duration = iTimeInSeconds;
            m_oHighscoreEntity.Exercisetype = (int)eExerciseType;
        }

        /// <summary>
        /// Adopts an entity loaded elsewhere as the same instance, so property changes made through
        /// the bean go into that entity.
        /// </summary>
        public HighscoreBean(HighscoreEntity oHighscoreEntity)
        {
            m_oHighscoreEntity = oHighscoreEntity;
        }

        /// <summary>
        /// saves entity
        /// </summary>
        public void save()
        {
            // A result with zero correct answers is silently dropped and never stored.
            if (m_oHighscoreEntity.Correctanswers != 0)
            {
                try
                {
                    m_oHighscoreEntity.Save();
                }
                catch (Exception e)
                {
                    // Save failures are logged and swallowed, so callers get no signal that the
                    // row was not written.
                    logger.Error("Exception during save: " + e.Message, "save()");
                }
            }
        }

        /// <summary>
        /// deletes entitiy
        /// </summary>
        public void delete()
        {
            
            try
            {
                // Only entities with a positive Id are deleted; a null entity, or one whose Id is
                // zero or less, is left alone.
                if (m_oHighscoreEntity != null && m_oHighscoreEntity.Id > 0)
                {
                    m_oHighscoreEntity.Delete();
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception during delete: "+e.Message, "save()");
            }
        }

        /// <summary>
        /// overridden comparison method
        /// </summary>
        /// <param name="obj">the object to be compared to</param>
        /// <returns>true if equal, otherwise false</returns>
        public override bool Equals(object obj)
        {
            bool bl = false;

            if (obj == null || GetType() != obj.GetType())
                bl = false;
            else
            {
                HighscoreBean oBean = (HighscoreBean)obj;
                // Equality compares all eight stored values through the properties rather than the
                // entity reference, so two separately loaded copies of the same row are equal.
                bl = ( this.Name == oBean.Name 
                    && this.Lectionsstring == oBean.Lectionsstring 
                    && this.Datetime == oBean.Datetime 
                    && this.Correctanswers == oBean.Correctanswers 
                    && this.Wronganswers == oBean.Wronganswers 
                    && this.Notanswered == oBean.Notanswered 
                    && this.Duration == oBean.Duration 
                    && this.Exercisetype == oBean.Exercisetype 
                );
            }
            return bl;
        }

        /// <summary>
        /// overridden for consistency reasons
        /// </summary>
        /// <returns>overridden hash code</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int iHash = 17;
                iHash = iHash * 31 + (Name == null ? 0 : Name.GetHashCode());
                iHash = iHash * 31 + (Lectionsstring == null ? 0 : Lectionsstring.GetHashCode());
                iHash = iHash * 31 + Datetime.GetHashCode();
                iHash = iHash * 31 + Correctanswers;
                iHash = iHash * 31 + Wronganswers;
                iHash = iHash * 31 + Notanswered;
                iHash = iHash * 31 + Duration;
                iHash = iHash * 31 + Exercisetype;
                return iHash;
            }
        }

        /// <summary>
        /// get or set name
        /// </summary>
        public string Name
        {
            get { return m_oHighscoreEntity.Name; }
            set { m_oHighscoreEntity.Name = value; }
        }

        /// <summary>
        /// get or set lectionsstring
        /// </summary>
        public string Lectionsstring
        {
            get { return m_oHighscoreEntity.Lessonstring; }
            set { m_oHighscoreEntity.Lessonstring = value; }
        }

        /// <summary>
        /// get or set datetime
        /// </summary>
        public DateTime Datetime
        {
            get { return m_oHighscoreEntity.Datetime; }
            set { m_oHighscoreEntity.Datetime = value; }
        }

        /// <summary>
        /// get or set exercisetype
        /// </summary>
        public int Exercisetype
        {
            get { return m_oHighscoreEntity.Exercisetype; }
            set { m_oHighscoreEntity.Exercisetype = value; }
        }

        /// <summary>
        /// get or set correctanswers
        /// </summary>
        public int Correctanswers
        {
            get { return m_oHighscoreEntity.Correctanswers; }
            set { m_oHighscoreEntity.Correctanswers = value; }
        }

        /// <summary>
        /// get or set wronganswers
        /// </summary>
        public int Wronganswers
        {
            get { return m_oHighscoreEntity.Incorrectanswers; }
            set { m_oHighscoreEntity.Incorrectanswers = value; }
        }

        /// <summary>
        /// get or set notanswered
        /// </summary>
        public int Notanswered
        {
            get { return m_oHighscoreEntity.Notanswered; }
            set { m_oHighscoreEntity.Notanswered = value; }
        }

        /// <summary>
        /// get or set duration
        /// </summary>
        public int Duration
        {
            get { return m_oHighscoreEntity.Duration; }
            set { m_oHighscoreEntity.Duration = value; }
        }

        
        /// <summary>
        /// the overridden, to IComparable inherited specific method 
        /// </summary>
        /// <param name="obj">the object to be compared to</param>
        /// <returns>0 if equal, -1 if this is bigger, 1 if external is bigger</returns>
        public int CompareTo(object obj)
        {
            if (GetType() != obj.GetType())
            {
                throw new ArgumentException("Both objects being compared must be of type HighscoreBean.");
            }

            HighscoreBean oBean = (HighscoreBean)obj;
            // Not-answered questions count in the total, so they lower the success rate; for
            // example, 8 correct, 1 wrong and 1 not answered give a total of 10 and a rate of 80.
            int iThisTotalAnswers = Correctanswers + Wronganswers + Notanswered;
            int iOtherTotalAnswers = oBean.Correctanswers + oBean.Wronganswers + oBean.Notanswered;
            // Integer division truncates the percentage, so 2 of 3 correct gives 66, the same as
            // 66 of 100, and such results fall through to the time comparison.
            int iThisSuccessRate = Correctanswers * 100 / iThisTotalAnswers;
            int iOtherSuccessRate = oBean.Correctanswers * 100 / iOtherTotalAnswers;

            if (iThisSuccessRate == iOtherSuccessRate)
            {
                // wurden Vokabeln beantwortet?
                int iThisAnswered = Correctanswers + Wronganswers;
                // Time per question divides by answered questions only; a result with none
                // answered uses 1, so its whole duration counts as a single answer.
                if (iThisAnswered == 0)
                {
                    iThisAnswered = 1;
                }
                int iOtherAnswered = oBean.Correctanswers + oBean.Wronganswers;
                if (iOtherAnswered == 0)
                {
                    iOtherAnswered = 1;
                }

                // Ties on time per answered question are broken by date, and the later result
                // returns -1 so it sorts first.
                if (Convert.ToDouble(Duration) / iThisAnswered == Convert.ToDouble(oBean.Duration) / iOtherAnswered)
                {
                    if (Datetime == oBean.Datetime)
                    {
                        return 0;
                    }
                    else if (Datetime > oBean.Datetime)
                    {
                        return -1;
                    }
                    else if (Datetime < oBean.Datetime)
                    {
                        return 1;
                    }
                }
                else
                {
                    // Taking longer per answered question ranks lower; for example, 60 seconds for
                    // 9 answered is about 6.67 per answer and sorts after 50 seconds for 10
                    // answered, which is 5.0.
                    if (Convert.ToDouble(Duration) / iThisAnswered > Convert.ToDouble(oBean.Duration) / iOtherAnswered)
                    {
                        return 1;
                    }
                    else if (Convert.ToDouble(Duration) / iThisAnswered < Convert.ToDouble(oBean.Duration) / iOtherAnswered)
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // A lower success rate returns 1 so it sorts after the other; an ascending sort
                // therefore lists results best first.
                if (iThisSuccessRate < iOtherSuccessRate)
                {
                    return 1;
                }
                else if (iThisSuccessRate > iOtherSuccessRate)
                {
                    return -1;
                }
            }

            return -1;
        }
    }

}
