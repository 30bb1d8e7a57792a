namespace Priderex.MemoduxPlus.DB.DatabaseSpecific
{
	/// <summary>
	/// Contains database specific stored procedure calls which return a resultset.
	/// </summary>
	/// <remarks>Generated code</remarks>
	public class RetrievalProcedures
	{
		#region Class Constructor
		/// <summary>
		/// Initializes a new instance of the Priderex.MemoduxPlus.DB.DatabaseSpecific.RetrievalProcedures class.
		/// </summary>
		private RetrievalProcedures()
		{
		}
		#endregion
	}
}
