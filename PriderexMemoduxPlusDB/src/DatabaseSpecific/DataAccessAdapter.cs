/*
 * Connects the ORM to a Firebird database. Each constructor takes a connection string, either
 * passed in or read from the application config under ConnectionStringKeyName, plus a keep-open
 * flag, and hands the shared persistence info provider to the base class. The base class drives
 * queries and saves through the factory overrides here, which build Firebird connections,
 * transactions, data adapters and the Firebird query engine. Before SQL is generated,
 * InsertPersistenceInfoObjects walks filter expressions and attaches the table and column mapping
 * to every field predicate. The stored procedure helpers run raw commands on the adapter's active
 * connection and join its transaction when one is open.
 */
using System;

namespace Priderex.MemoduxPlus.DB.DatabaseSpecific
{
	/// <summary>
	/// DataAccessAdapter for targeting the Firebird .Net 2.0 Data Provider 
	/// </summary>
	public class DataAccessAdapter : SD.LLBLGen.Pro.ORMSupportClasses.DataAccessAdapterBase
	{
		/// <summary> CTor</summary>
		public DataAccessAdapter(): base(PersistenceInfoProviderSingleton.GetInstance())
		{
			// Without arguments the connection string comes from the config key and the connection
			// is not kept open, so it is closed after calls outside a transaction, as
			// CallActionStoredProcedure does.
			InitClass( ReadConnectionStringFromConfig(), false );
		}
        
		/// <summary> CTor</summary>
		/// <param name="comPlusContextHost">The com plus context host.</param>
		public DataAccessAdapter(SD.LLBLGen.Pro.ORMSupportClasses.IComPlusAdapterContext comPlusContextHost) : base(comPlusContextHost, PersistenceInfoProviderSingleton.GetInstance())
		{
			// The COM+ context host goes to the base class together with the same provider, while
			// the connection string still comes from the config file.
			InitClass( ReadConnectionStringFromConfig(), false );
		}
        
		/// <summary> CTor</summary>
		/// <param name="comPlusContextHost">The com plus context host.</param>
		/// <param name="connectionString">The connection string.</param>
		public DataAccessAdapter(SD.LLBLGen.Pro.ORMSupportClasses.IComPlusAdapterContext comPlusContextHost, string connectionString) : base(comPlusContextHost, PersistenceInfoProviderSingleton.GetInstance())
		{
			InitClass( connectionString, false );
		}
        
		/// <summary> CTor</summary>
		/// <param name="keepConnectionOpen">if set to <c>true</c> [keep connection open].</param>
		public DataAccessAdapter(bool keepConnectionOpen) : base(PersistenceInfoProviderSingleton.GetInstance())
		{
			// With keepConnectionOpen true, CallActionStoredProcedure skips its CloseConnection,
			// so the connection stays open until the caller closes it.
			InitClass( ReadConnectionStringFromConfig(), keepConnectionOpen );
		}
        
		/// <summary> CTor</summary>
		/// <param name="connectionString">The connection string.</param>
		public DataAccessAdapter(string connectionString) : base(PersistenceInfoProviderSingleton.GetInstance())
		{
			InitClass( connectionString, false );
		}
        
		/// <summary> CTor</summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="keepConnectionOpen">if set to <c>true</c> [keep connection open].</param>
		public DataAccessAdapter(string connectionString, bool keepConnectionOpen) : base(PersistenceInfoProviderSingleton.GetInstance())
		{
			InitClass( connectionString, keepConnectionOpen );
		}

		/// <summary>
		/// Calls a stored procedure which doesn't return a resultset and will use the parameters passed in parameters. 
		/// The stored procedure will be executed in the context of a transaction if a transaction was stated. 
		/// </summary>
		/// <param name="parameters">The parameters required by the stored procedure. They are used as-is: no additional modifications to the instances are done.</param>
		/// <param name="storedProcedureToCall">The stored procedure name, including the definitions, name and the required parameter identifiers (@myparam)</param>
		/// <returns>the number of rows affected by the stored procedure</returns>
		/// <remarks>No database specific functionality</remarks>
		public virtual int CallActionStoredProcedure(string storedProcedureToCall, FirebirdSql.Data.FirebirdClient.FbParameter[] parameters)
		{
			FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand(storedProcedureToCall);
			// Binds the command to the adapter's current connection, the same one
			// CreateNewPhysicalTransaction starts transactions on.
			command.Connection = (FirebirdSql.Data.FirebirdClient.FbConnection)GetActiveConnection();
			// Enlisting in PhysicalTransaction makes the procedure's changes commit or roll back
			// with the rest of the unit of work; without a transaction the command runs on its
			// own.
			if(this.IsTransactionInProgress)
			{
				command.Transaction = (FirebirdSql.Data.FirebirdClient.FbTransaction)this.PhysicalTransaction;
			}
			command.CommandType = System.Data.CommandType.StoredProcedure;
			// The -1 is only a starting value: the method either returns what ExecuteNonQuery
			// reported or leaves by exception.
			int numberOfRowsAffected = -1;

			try
			{
				// Every entry is added as given, with no null filtering as in the retrieval
				// methods; a null array throws here, inside the try, so the finally still runs.
				for(int i = 0; i < parameters.Length; i++)
				{
					command.Parameters.Add(parameters[i]);
				}

				// open a connection, when needed.
				this.OpenConnection();
				// Opening happens after the parameters are bound and inside the try, so a failed
				// open or execute still disposes the command and releases the connection in the
				// finally.
				numberOfRowsAffected = command.ExecuteNonQuery();
			}
			finally
			{
				command.Dispose();

				// Connection is clean for every case.
				if(!this.KeepConnectionOpen && !this.IsTransactionInProgress)
				{
					// The connection is closed only when the adapter was not told to keep it open
					// and no transaction is running, because closing it mid-transaction would take
					// the connection away from the open transaction.
					this.CloseConnection();
				}
			}
			return numberOfRowsAffected;
		}

		/// <summary>
		/// Calls a stored procedure which returns a resultset and will use the parameters passed in parameters. The data returned by the stored procedure will
		/// be stored in the passed in DataTable. The stored procedure will be executed in the context of a transaction if a transaction was stated. 
		/// </summary>
		/// <param name="parameters">The parameters required by the stored procedure. They are used as-is, no additional modifications to the instances are done.</param>
		/// <param name="storedProcedureToCall">The stored procedure name, including the definitions, name and the required parameter identifiers (@myparam)</param>
		/// <param name="tableToFill">DataTable to fill (by reference)</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>No database specific functionality</remarks>
		public virtual bool CallRetrievalStoredProcedure(string storedProcedureToCall, FirebirdSql.Data.FirebirdClient.FbParameter[] parameters, System.Data.DataTable tableToFill)
		{
			// Builds the command as CallActionStoredProcedure does, but leaves opening and closing
			// to DbDataAdapter.Fill, which opens a closed connection and closes it again
			// afterwards, and leaves an already open one open.
			FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand(storedProcedureToCall);
			command.Connection = (FirebirdSql.Data.FirebirdClient.FbConnection)GetActiveConnection();
			if(this.IsTransactionInProgress)
			{
				command.Transaction = (FirebirdSql.Data.FirebirdClient.FbTransaction)this.PhysicalTransaction;
			}
			command.CommandType = System.Data.CommandType.StoredProcedure;

			// A fresh FbDataAdapter runs the command as its SelectCommand and is disposed after
			// the fill.
			using(FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter = (FirebirdSql.Data.FirebirdClient.FbDataAdapter)CreateNewPhysicalDataAdapter())
			{
				adapter.SelectCommand = command;
				for(int i = 0; i < parameters.Length; i++)
				{
					// Null entries are skipped, so a caller can pass an array with unused slots.
					if(parameters[i] != null)
					{
						command.Parameters.Add(parameters[i]);
					}
				}
				// Rows go into the caller's DataTable; any exception from Fill propagates, so true
				// is the only value the method ever returns.
				adapter.Fill(tableToFill);
			}

			command.Dispose();
			return true;
		}

		/// <summary>
		/// Calls a stored procedure which returns a resultset and will use the parameters passed in parameters. The data returned by the stored procedure will
		/// be stored in the passed in DataSet. The stored procedure will be executed in the context of a transaction if a transaction was stated.
		/// </summary>
		/// <param name="parameters">The parameters required by the stored procedure. They are used as-is: no additional modifications to the instances are done.</param>
		/// <param name="storedProcedureToCall">The stored procedure name, including the definitions, name and the required parameter identifiers (@myparam)</param>
		/// <param name="dataSetToFill">The dataset to fill.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>No database specific functionality</remarks>
		public virtual bool CallRetrievalStoredProcedure(string storedProcedureToCall, FirebirdSql.Data.FirebirdClient.FbParameter[] parameters, System.Data.DataSet dataSetToFill)
		{
			FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand(storedProcedureToCall);
			command.Connection = (FirebirdSql.Data.FirebirdClient.FbConnection)GetActiveConnection();
			if(this.IsTransactionInProgress)
			{
				command.Transaction = (FirebirdSql.Data.FirebirdClient.FbTransaction)this.PhysicalTransaction;
			}
			command.CommandType = System.Data.CommandType.StoredProcedure;

			using(FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter = (FirebirdSql.Data.FirebirdClient.FbDataAdapter)CreateNewPhysicalDataAdapter())
			{
				adapter.SelectCommand = command;
				for(int i = 0; i < parameters.Length; i++)
				{
					if(parameters[i] != null)
					{
						command.Parameters.Add(parameters[i]);
					}
				}
				// Filling a DataSet adds a table for the result when none matches, so no prepared
				// DataTable is needed; otherwise the steps match the DataTable overload.
				adapter.Fill(dataSetToFill);
			}

			command.Dispose();
			return true;
		}

		/// <summary>
		/// Finds relevant fieldmapping instances in the expression passed and adds them to the internal array. 
		/// MappedFieldCore instances aren't stored, they're retrieved through the field to which they belong. 
		/// If different fields use the same instance, both fields will be set in the referenced mapped field instance. 
		/// So preserve 1:1 relations between mapping and field. 
		/// </summary>
		/// <param name="expression">Expression to get fieldmappings from.</param>
		protected override void InsertPersistenceInfoObjects(SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression expression)
		{
			// A null expression ends the walk, which lets the recursive call below pass a set
			// filter without checking it first.
			if(expression == null)
			{
				return;
			}

			// Elements are either predicates or operators joining them; only predicates hold
			// fields that need a column mapping.
			for(int i = 0; i < expression.Count; i++)
			{
				if(expression[i].Type != SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpressionElementType.Predicate)
				{
					// not a predicate, skip it.
					continue;
				}

				SD.LLBLGen.Pro.ORMSupportClasses.IPredicate predicateToInspect = (SD.LLBLGen.Pro.ORMSupportClasses.IPredicate)expression[i].Contents;
				// Every field case assigns persistence info only while it is still null, so
				// mappings already attached are kept and a second pass over the same expression
				// changes nothing.
				switch(((SD.LLBLGen.Pro.ORMSupportClasses.PredicateType)predicateToInspect.InstanceType))
				{
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.Undefined:
						// is nothing so we don't have to set a field mapping for it
						break;
					// A nested group such as the inner part of A AND (B OR C) is walked by this
					// same method, so nesting of any depth gets mapped.
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.PredicateExpression:
						// Embedded expression, recurse
						InsertPersistenceInfoObjects((SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression)expression[i].Contents);
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldBetweenPredicate:
						SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate fieldBetween = (SD.LLBLGen.Pro.ORMSupportClasses.FieldBetweenPredicate)predicateToInspect;
						if(fieldBetween.PersistenceInfo == null)
						{
							fieldBetween.PersistenceInfo = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldBetween.FieldCore);
						}
						// Between bounds can be values or fields; in Band BETWEEN 1 AND 5 only
						// Band gets a mapping, while a bound that is another field gets its own.
						if(fieldBetween.BeginIsField && fieldBetween.PersistenceInfoBegin == null)
						{
							fieldBetween.PersistenceInfoBegin = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldBetween.FieldBeginCore);
						}
						if(fieldBetween.EndIsField && fieldBetween.PersistenceInfoEnd == null)
						{
							fieldBetween.PersistenceInfoEnd = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldBetween.FieldEndCore);
						}
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldCompareNullPredicate:
						SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate fieldCompareNull = (SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareNullPredicate)predicateToInspect;
						if(fieldCompareNull.PersistenceInfo == null)
						{
							fieldCompareNull.PersistenceInfo = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldCompareNull.FieldCore);
						}
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldCompareValuePredicate:
						SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate fieldCompareValue = (SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate)predicateToInspect;
						if(fieldCompareValue.PersistenceInfo == null)
						{
							fieldCompareValue.PersistenceInfo = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldCompareValue.FieldCore);
						}
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldLikePredicate:
						SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate fieldLike = (SD.LLBLGen.Pro.ORMSupportClasses.FieldLikePredicate)predicateToInspect;
						if(fieldLike.PersistenceInfo == null)
						{
							fieldLike.PersistenceInfo = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldLike.FieldCore);
						}
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldCompareRangePredicate:
						SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate fieldCompareRange = (SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareRangePredicate)predicateToInspect;
						if(fieldCompareRange.PersistenceInfo == null)
						{
							fieldCompareRange.PersistenceInfo = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldCompareRange.FieldCore);
						}
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldCompareExpressionPredicate:
						SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareExpressionPredicate fieldCompareExpression = (SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareExpressionPredicate)predicateToInspect;
						if(fieldCompareExpression.PersistenceInfo == null)
						{
							fieldCompareExpression.PersistenceInfo = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldCompareExpression.FieldCore);
						}
						// The right side of a field-to-expression comparison may contain fields as
						// well, so it is walked through the overload for expressions.
						if(fieldCompareExpression.ExpressionToCompareWith != null)
						{
							// is an expression, recurse
							InsertPersistenceInfoObjects(fieldCompareExpression.ExpressionToCompareWith);
						}
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldFullTextSearchPredicate:
						SD.LLBLGen.Pro.ORMSupportClasses.FieldFullTextSearchPredicate fieldFTS = (SD.LLBLGen.Pro.ORMSupportClasses.FieldFullTextSearchPredicate)predicateToInspect;
						if(fieldFTS.PersistenceInfo == null)
						{
							fieldFTS.PersistenceInfo = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldFTS.FieldCore);
						}
						break;
					case SD.LLBLGen.Pro.ORMSupportClasses.PredicateType.FieldCompareSetPredicate:
						// compare set predicate, the set filter is an expression, recurse and lookup field mappings. It is possible the field core is null, so ignore that one.
						// the relations and sorters could be used as well so if possible, supply persistence info for these objects.
						SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareSetPredicate fieldSet = (SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareSetPredicate)predicateToInspect;
						// FieldCore may be null for a set predicate that compares no outer field,
						// so it is looked up only when present; the set field is always looked up.
						if(fieldSet.PersistenceInfoField == null && fieldSet.FieldCore != null)
						{
							fieldSet.PersistenceInfoField = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldSet.FieldCore);
						}
						if(fieldSet.PersistenceInfoSetField == null)
						{
							fieldSet.PersistenceInfoSetField = GetFieldPersistenceInfo((SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2)fieldSet.SetFieldCore);
						}
						// The subquery's filter, relations, sorter and group-by clause need
						// mappings too, so the subquery SQL can be built: the filter returns to
						// this method, the others go to its other overloads.
						InsertPersistenceInfoObjects(fieldSet.SetFilterAsPredicateExpression);
						InsertPersistenceInfoObjects(fieldSet.SetRelations);
						InsertPersistenceInfoObjects(fieldSet.SetSorter);
						InsertPersistenceInfoObjects(fieldSet.GroupByClause);
						break;
					// Any predicate kind not listed goes to OnInsertPersistenceObjects, the hook
					// where a custom predicate can receive its mappings; this method sets none for
					// it.
					default:
						// can be a custom predicate. 
						OnInsertPersistenceObjects(predicateToInspect);
						break;
				}
			}
		}

		/// <summary>
		/// Creates the new dynamic query engine.
		/// </summary>
		/// <returns>DynamicQueryEngineBase implementation</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase CreateDynamicQueryEngine()
		{
			// The Firebird query engine turns the mapped predicates into Firebird SQL for the base
			// class.
			return new SD.LLBLGen.Pro.DQE.Firebird.DynamicQueryEngine();
		}

		/// <summary>
		/// Creates a new physical Connection object. This method is equal to the CreateConnection method except that this method doesn't assign the created connection
		/// to the internal connection member.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <returns>
		/// A connection instance
		/// </returns>
		protected override System.Data.IDbConnection CreateNewPhysicalConnection(string connectionString)
		{
			return new FirebirdSql.Data.FirebirdClient.FbConnection(connectionString);
		}
		
		/// <summary>
		/// Creates a new physical Transaction object based on the current connection.
		/// </summary>
		/// <returns>
		/// a new transaction object
		/// </returns>
		protected override System.Data.IDbTransaction CreateNewPhysicalTransaction()
		{
			// The transaction starts on the active connection, so commands bound to
			// GetActiveConnection and PhysicalTransaction, like the stored procedure calls above,
			// share it; isolation level and name come from the base class settings.
			return ((FirebirdSql.Data.FirebirdClient.FbConnection)GetActiveConnection()).BeginTransaction(TransactionIsolationLevel, TransactionName);
		}

		/// <summary>
		/// Creates a new physical DataAdapter object.
		/// </summary>
		/// <returns>a new data adapter object of the physical layer type</returns>
		protected override System.Data.Common.DbDataAdapter CreateNewPhysicalDataAdapter()
		{
			return new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
		}
		
		/// <summary>
		/// Initializes the class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="keepConnectionOpen">if set to true [keep connection open].</param>
		private void InitClass(string connectionString, bool keepConnectionOpen)
		{
			// Every constructor ends here, so all adapters get the same CommandTimeOut of -1
			// however they were built.
			base.ConnectionString = connectionString;
			base.KeepConnectionOpen = keepConnectionOpen;
			base.CommandTimeOut = -1;
		}
		
		/// <summary>
		/// Reads the connection string from config.
		/// </summary>
		/// <returns>connectionstring with the given name found in the app.config file</returns>
		private string ReadConnectionStringFromConfig()
		{
			// The lookup uses the current value of ConnectionStringKeyName, so changing that
			// static field affects only adapters constructed afterwards.
			return SD.LLBLGen.Pro.ORMSupportClasses.ConfigFileHelper.ReadConnectionStringFromConfig(ConnectionStringKeyName);
		}

		/// <summary> The connection string setting name in the application config file</summary>
		public static string ConnectionStringKeyName = "Main.ConnectionString";
	}
}
