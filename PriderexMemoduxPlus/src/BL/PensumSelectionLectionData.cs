/*
 * Holds the display data of one lesson in the study selection: the path of its image, its lesson
 * number and its position index. The constructor sets all three, and the properties can change
 * them later without any checks.
 */
using System;

namespace Priderex.MemoduxPlus.BL
{
    public class PensumSelectionLectionData
    {
        private String m_strImagePath;
        private int m_iLectionnumber;
        /// <summary>
        /// Kept independent of the lesson number, so the two can differ, for example a lesson
        /// numbered 12 shown at position 0.
        /// </summary>
        private int m_iPosition;

        /// <summary>
        /// Constructor of PensumSelectionlectionData
        /// </summary>
        /// <param name="strImagePath"></param>
        /// <param name="iLectionnumber"></param>
        public PensumSelectionLectionData(String strImagePath, int iLectionnumber, int iPosition) {
            this.m_strImagePath = strImagePath;
            this.m_iLectionnumber = iLectionnumber;
            this.m_iPosition = iPosition;
        }

        /// <summary>
        /// Path to the image.
        /// </summary>
        public String ImagePath {
            set { this.m_strImagePath = value; }
            get { return this.m_strImagePath; }
        }

        /// <summary>
        /// Lectionnumber of the current lection-object.
        /// </summary>
        public int Lectionnumber {
            set { this.m_iLectionnumber = value; }
            get { return this.m_iLectionnumber; }
        }

        /// <summary>
        /// Position index.
        /// </summary>
        public int Position {
            set { this.m_iPosition = value; }
            get { return this.m_iPosition; }
        }
    }
}
