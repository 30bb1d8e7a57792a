namespace Priderex.MemoduxPlus.GUI.Events {
    /// <summary>
    /// Summary description for FLNavigateForwardClickEventArgs.
    /// </summary>
    public class FLNavigateForwardClickEventArgs : FLNavigateEventArgs {

        /// <summary>
        /// Standard constructor
        /// </summary>
        public FLNavigateForwardClickEventArgs(string strArea, string strClassname) : base(strArea, strClassname) {}
    }
}
