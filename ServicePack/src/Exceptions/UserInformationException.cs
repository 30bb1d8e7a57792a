/*
 * The error TransferringData throws for every load or save step that fails. It names the failed
 * step through an Errortype value, carries a message for the user and keeps the original
 * exception as its inner exception.
 */
using System;

namespace ServicePack.Exceptions
{
    /// <summary>
    /// Die Schritte der Datenübernahme, die fehlschlagen können
    /// </summary>
    public enum Errortype
    {
        DB_UserLoadError,
        DB_SelectedLessonsLoadError,
        DB_MemoboxVocablesLoadError,
        DB_HighscoreLoadError,
        DB_UserSaveError,
        DB_SelectedLessonsSaveError,
        DB_MemoboxVocablesSaveError
    }

    /// <summary>
    /// Fehler bei der Datenübernahme, mit einer Meldung für den Benutzer
    /// </summary>
    public class UserInformationException : Exception
    {
        private Errortype m_oErrortype;

        public UserInformationException(Errortype oErrortype, string strMessage, Exception oInnerException)
            : base(strMessage, oInnerException)
        {
            m_oErrortype = oErrortype;
        }

        /// <summary>
        /// der Schritt, der fehlgeschlagen ist
        /// </summary>
        public Errortype Errortype
        {
            get { return m_oErrortype; }
        }
    }
}
