/*
 * Decides, for each inflected form read from the database, whether it appears in a declension or
 * conjugation table and how it is marked. The decision depends on the learner's lesson selection,
 * which is held in a LearnGroupSelectionWrapper. The constructor derives from the selection type
 * whether forms of lessons that were not explicitly chosen still count as expected answers.
 * getFlectionElement then combines that flag with the form's lesson number and the selected
 * lessons. The other members only pass on word-class ids, the highest selected lesson and the
 * series code.
 */
using System;
using System.Collections.Generic;

using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.BL.Schola;


namespace Priderex.MemoduxPlus.DB.Schola
{
    /// <summary>
    /// Kapselt auf Datenbankseite Regeln der Schola.
    /// Dieser haelt hierzu ein Objekt der Klasse LearnGroupSelectionWrapper.
    /// </summary>
    public class GrammarRuleWrapper
    {
        #region member_variables
        /// <summary>
        /// Auswahl des Lernbereichs der dieses Modul benoetigt
        /// </summary>
        private LearnGroupSelectionWrapper m_oLGWrapper;

        /// <summary>
        /// Legt fest, ob grammatische Formen auftreten sollen, die zu nicht einzeln
        /// erwaehnten Lektionen gehoeren.
        /// </summary>
        private Boolean m_bNewForms = true;

        /// <summary>
        /// Set once in the constructor and read only through SeriesCode.
        /// </summary>
        private String m_strSeriesCode = "";


        #endregion

        #region initialization
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="oLGWrapper">Lernbereichsauswahl komplett als Wrapper</param>
        public GrammarRuleWrapper(LearnGroupSelectionWrapper oLGWrapper, String strSeriesCode)
        {
            this.m_oLGWrapper = oLGWrapper;
            this.m_strSeriesCode = strSeriesCode;

            // Both "all forms" selection types switch m_bNewForms off. Every form up to the
            // highest selected lesson then counts as an answer, not only the forms of the chosen
            // lessons.
            if (m_oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_ALLWORDS) ||
                m_oLGWrapper.SelectionTyp.Equals(ScholaGrammarType.ALLFORMS_NEWWORDS))
            {
                this.m_bNewForms = false;
            }
            else
            {
                this.m_bNewForms = true;
            }
        }


        /// <summary>
        /// Erzeugt ein Element der Deklinations- und Konjugationstabelle.
        /// </summary>
        /// <param name="strClassGroupCode">Code fuer den zu betrachtenden Codebereich</param>
        /// <param name="oFlection">Aktuelle TableRow</param>
        /// <returns>Erzeugtes Flektionselement</returns>
        public FlectionElement getFlectionElement(String strClassGroupCode, VwScholaFlectionLessonEntity oFlection, bool bShowNotLearnForms)
        {
            // Vocative forms, whose Formcode contains "Vok.", are dropped entirely unless the
            // caller asks for forms that are not learned. A null result means the form is not
            // shown at all.
            if (!bShowNotLearnForms && oFlection.Formcode.Contains("Vok."))
            {
                return null;
            }

            //Spezialsteuerung, da in Zusatzelementen der Datenbank nur bestimmte Flexionen eingetragen sind.
            //Das sind genau die Zusatzelemente.
            if(oFlection.Lessonnumber > 499)
            {
                return null;
            }

            Boolean bShowAsResult = false;
            Boolean bPrimary = false;

            //bestimmt, ob aktuelles Element farblich markiert werden muss oder nicht.
            if ((m_oLGWrapper.MaxSelectedLections >= (oFlection.Lessonnumber)) ||
                (oFlection.Lessonnumber == 0))
            {
                // Forms of lesson 0, or of any lesson up to the highest selected one, are shown in
                // the table. Later lessons are still returned, but with both flags false.
                bPrimary = true;

                // Example: with a maximum of 5, selected lessons {3, 5} and m_bNewForms true, a
                // form from lesson 4 is shown but not expected, while one from lesson 5 is
                // expected. With an "all forms" type, lesson 4 is expected too. Pronoun forms are
                // always expected once shown.
                if ((m_bNewForms == false && oFlection.Lessonnumber > 0) ||
                    (m_oLGWrapper.SelectedLections.Contains(oFlection.Lessonnumber) || ( oFlection.Wcname.Equals("Pronomina") )))
                {
                    bShowAsResult = true;

                    // Nebenformen werden nicht in die Liste uebernommen, sondern Optionen fuer Hauptformen.
                    if (oFlection.Nebenform.Length > 0 || oFlection.Formcode.Contains("Vok."))
                    {
                        // Secondary forms and vocatives are never marked as answers even after
                        // qualifying above; Nebenform and Formcode must therefore not be null.
                        bShowAsResult = false;
                    }
                }
            }

            // The element is always returned with both flags, including for forms from lessons
            // beyond the selection.
            return new FlectionElement(oFlection, bPrimary, bShowAsResult);
        }
        #endregion

        #region services
        /// <summary>
        /// gibt fuer das uebergebende BetrachungsArraay den ersten Wortartcode zurueck,
        /// da diese fuer die Basisformen benoetigt wird.
        /// </summary>
        /// <returns>Wortartcode</returns>
        public int getWordClassId()
        {
            // Takes the word class of the first selected learn group only, so at least one group
            // must be selected.
            return m_oLGWrapper.getAllSelectedLearnGroups()[0].getWordClassId();
        }


        /// <summary>
        /// Wortarten, deren Masterinformationen von Interesse sind.
        /// </summary>
        /// <returns></returns>
        public List<int> getWordClassIds()
        {
            // Returns the word-class list exactly as the selection wrapper supplies it.
            return m_oLGWrapper.getWordClassIds();
        }

        #endregion

        #region properties
        /// <summary>
        /// Gibt die maximal ausgewaehlte Lektionsnummer zurueck.
        /// </summary>
        /// <returns>Anzahl der max. ausgewaehlten Lektionen.</returns>
        public int MaxSelectedLection
        {
            get
            {
                // Reads the value live from the selection wrapper on every access, so it follows
                // later changes to the selection.
                return m_oLGWrapper.MaxSelectedLections;
            }
        }
                
        /// <summary>
        /// Gibt den Seriencode zurueck.
        /// </summary>
        public string SeriesCode
        {
            get
            {
                // Returns the code exactly as passed to the constructor.
                return m_strSeriesCode;
            }
        }
        #endregion

    }
}
