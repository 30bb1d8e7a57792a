using System.Collections.Generic;

namespace Priderex.MemoduxPlus.DB
{
    /// <summary>
    /// Represents all vocables including related classes
    /// </summary>
    public interface IVocable
    {
        /// <summary>
        /// Returns a list of vocable lessons vocable appears in 
        /// </summary>
        /// <returns></returns>
        List<int> getLessonIDs();

        /// <summary>
        /// Returns the related vocable
        /// </summary>
        /// <returns></returns>
        int getId();
    }
}
