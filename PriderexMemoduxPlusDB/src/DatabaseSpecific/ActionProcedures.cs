namespace Priderex.MemoduxPlus.DB.DatabaseSpecific
{
	/// <summary>
	/// Contains database specific stored procedure calls which do not return a resultset. 
	/// </summary>
	/// <remarks>Generated code</remarks>
	public class ActionProcedures
	{
		#region Class Constructor
		/// <summary>
		/// Initializes a new instance of the Priderex.MemoduxPlus.DB.DatabaseSpecific.ActionProcedures class.
		/// </summary>
		private ActionProcedures()
		{
		}
		#endregion
	}
}
