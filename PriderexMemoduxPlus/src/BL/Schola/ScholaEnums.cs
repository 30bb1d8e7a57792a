/*
 * Option values for grammar training scope and for the grammar test choice.
 */
namespace Priderex.MemoduxPlus.BL.Schola
{
    /// <summary>
    /// Represents the type of the grammar training
    /// NEWFORMS_NEWWORDS train only last grammar lesson with last vocables
    /// NEWFORMS_ALLWORDS train last grammar lesson each foreward vocable
    /// ALLFORMS_NEWWORDS train last 2 grammar lessons with last vocables
    /// ALLFORMS_ALLWORDS train each grammar lesson each forward vocable
    /// </summary>
    public enum ScholaGrammarType
    {
        /// <summary>
        /// UNDEFINE is the first member and so has the value 0, which is what an uninitialised
        /// field of either enum holds.
        /// </summary>
        UNDEFINE,
        NEWFORMS_NEWWORDS,
        NEWFORMS_ALLWORDS,
        ALLFORMS_NEWWORDS,
        ALLFORMS_ALLWORDS
    }


    /// <summary>
    /// Represents the user test option in grammar tab
    /// </summary>
    public enum ScholaGrammarTestType
    {
        UNDEFINE,
        INTELLEGO,
        FORMO,
        BOTH
    }
}
