/*
 * Supplies a COM+ adapter context for Firebird: the constructor gives the base class a
 * DataAccessAdapter bound to this context, and the context's own connections are Firebird
 * connections built from the given string.
 */
namespace Priderex.MemoduxPlus.DB.DatabaseSpecific
{
	/// <summary>
	/// This IDbAdapterContext for the Firebird .NET 2.0 Data provider 
	/// </summary>
	public class ComPlusAdapterContext : SD.LLBLGen.Pro.ORMSupportClasses.ComPlusAdapterContextBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public ComPlusAdapterContext() : base()
		{
			// set the dataaccessadapter. base class is passed 'this' because the adapter has to use the given context.
			SetAdapter(new DataAccessAdapter(this));
		}
        
		/// <summary>
		/// Creates a database connection.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <returns></returns>
		protected override System.Data.IDbConnection CreateDatabaseConnection(string connectionString)
		{
			return new FirebirdSql.Data.FirebirdClient.FbConnection(connectionString);
		}
	}
}
