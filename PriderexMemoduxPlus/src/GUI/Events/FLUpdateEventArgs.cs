/*
 * Carries the string values that a Flash slider update sends, such as those of the time and
 * word-count sliders, to the application's handlers. It does not derive from EventArgs.
 */
using System;

namespace Priderex.MemoduxPlus.GUI.Events
{
    /// <summary>
    /// FlashUpdateEventargs welche die zu übergebenden Werte von der .swf Ressource an die .cs Events übergbit.
    /// </summary>    
    public class FLUpdateEventArgs
    {
        #region member_variables
       
        private string[] m_strParameterArray; 
        #endregion
        #region initialization

        /// <summary>
        /// Instanziierungsfunktion der FLUpdateEventArgs.
        /// </summary>
        /// <param name="strParameterArray">Liste von String-Parametern des Aufrufs</param>
        public FLUpdateEventArgs(params string[] strParameterArray)
        {
            // The array is stored as passed, with no copy, so later changes by the caller show
            // through Parameter.
            this.m_strParameterArray = strParameterArray;
   
        }
        /// <summary>
        /// Get-Funktion der Parameter des Events.
        /// </summary>
        /// <value>Parameterstring der Update-Args.</value>
        public string[] Parameter
        {
            get { return this.m_strParameterArray; }
        }

        #endregion


    }
}
