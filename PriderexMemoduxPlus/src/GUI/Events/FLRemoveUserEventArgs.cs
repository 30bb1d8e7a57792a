/*
 * Carries the name of a user to remove; the name is set once in the constructor and only read
 * afterwards, since the property has no setter.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{
    /// <summary>
    /// Ereignisdaten zum Entfernen eines Benutzers
    /// </summary>
    public class FLRemoveUserEventArgs
    {
        #region Properties

        private string m_strUsername;
        /// <summary>
        /// Der Username des Benutzers, der entfernt werden soll
        /// </summary>
        public string Username
        {
            get { return m_strUsername; }
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="strUsername"></param>
        public FLRemoveUserEventArgs(string strUsername)
        {
            // Any value, null included, is stored as given.
            m_strUsername = strUsername;
        }
    } // class FLRemoveUserEventArgs
} // namespace Priderex.MemoduxPlus.GUI.Events
