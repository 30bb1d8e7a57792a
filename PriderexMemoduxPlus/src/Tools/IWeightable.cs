namespace Priderex.MemoduxPlus.Tools
{
    /// <summary>
    /// Enables a class to define a weighting
    /// </summary>
    public interface IWeightable
    {
        /// <summary>
        /// Returns the weighting of the class.
        /// Should not exceed 1!
        /// </summary>
        /// <returns>the weighting of the class</returns>
        double getWeighting();
    }
}
