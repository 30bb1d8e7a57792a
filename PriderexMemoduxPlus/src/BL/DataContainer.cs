/*
 * Holds the state shared for the whole session in one lazily created instance: the logged-in user,
 * the selected lesson numbers, and the first and last lesson number of the series. Other classes
 * read and change the selection list directly through Instance.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB;

namespace Priderex.MemoduxPlus.BL
{
    /// <summary>
    /// Zusammengefasste Daten, auf die während der gesamten Dauer des Programmablaufs zugegriffen werden muss. (persistente Daten)
    /// 
    /// Singleton.
    /// </summary>
    class DataContainer
    {
        /// <summary>
        /// Referenz auf die Singleton-Instanz der DataContainer-Klasse.
        /// </summary>
        private static DataContainer s_oDataContainer = null;

        /// <summary>
        /// Hält den aktuell eingeloggten User fest.
        /// </summary>
        private UserBean m_oUser = null;

        /// <summary>
        /// Hält die ausgewählten Lektionsnummern fest.
        /// </summary>
        private List<int> m_oSelectedLectionnumbers = new List<int>();

        /// <summary>
        /// Hält die kleinste Lektionsnummer fest.
        /// </summary>
        private int m_iFirstLectionNumber = 1;

        /// <summary>
        /// Hält die grösste Lektionsnummer fest.
        /// </summary>
        private int m_iLastLectionNumber = -1;

        #region Konstruktor

        /// <summary>
        /// Privater Konstruktor, die Instanz wird über Instance geliefert.
        /// </summary>
        private DataContainer()
        {
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liefert die Singleton-Instanz der DataContainer-Klasse.
        /// </summary>
        public static DataContainer Instance
        {
            get
            {
                //sollte es die Instanz noch nicht geben, erzeugen wir sie erst.
                if (s_oDataContainer == null)
                {
                    // Created on first access; every later access returns this same object.
                    s_oDataContainer = new DataContainer();
                }
                return s_oDataContainer;
            }
        }

        /// <summary>
        /// Hält den aktuell eingeloggten User fest.
        /// </summary>
        public UserBean User
        {
            get { return m_oUser; }
            set { m_oUser = value; }
        }

        /// <summary>
        /// Hält die ausgewählten Lektionsnummern fest.
        /// </summary>
        public List<int> SelectedLectionnumbers
        {
            // Returns the live list, so a change made by one caller is seen by every other reader.
            get { return m_oSelectedLectionnumbers; }
            set { m_oSelectedLectionnumbers = value; }
        }

        /// <summary>
        /// Die grösste Lektionsnummer der selektierten Lektionen.
        /// </summary>
        public int MaxSelectedLectionnumber
        {
            get
            {
                // Sorts the shared list in place, so later readers also see it in ascending order,
                // and the last element is the highest number. With no lesson selected, the index
                // Count - 1 is -1 and the List indexer throws ArgumentOutOfRangeException.
                m_oSelectedLectionnumbers.Sort();
                return m_oSelectedLectionnumbers[m_oSelectedLectionnumbers.Count - 1];
            }
        }

        /// <summary>
        /// Die erste Lektionsnummer eines Kurses, beginnt in aller Regel bei 1.
        /// </summary>
        public int FirstLectionNumber
        {
            get { return m_iFirstLectionNumber; }
            set { m_iFirstLectionNumber = value; }
        }

        /// <summary>
        /// Die letzte Lektionsnummer eines Kurses. Stimmt in aller Regel mit der Anzahl an Lektionen überein.
        /// </summary>
        public int LastLectionNumber
        {
            // Stays -1 until it is set, for example by PensumSelectionForm.LoadLectionImages from
            // the highest lesson of the series.
            get { return m_iLastLectionNumber; }
            set { m_iLastLectionNumber = value; }
        }
        #endregion
    }
}
