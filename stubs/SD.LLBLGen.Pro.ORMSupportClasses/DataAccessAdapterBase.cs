// Stand-in for DataAccessAdapterBase and ComPlusAdapterContextBase of the LLBLGen Pro runtime
// (SD.LLBLGen.Pro.ORMSupportClasses): fetches, saves and deletes adapter entities through the
// connection, transaction and query engine the generated DataAccessAdapter creates.
// The connection is opened per call and closed again unless KeepConnectionOpen is set or a
// transaction runs. Database errors come out as ORMQueryExecutionException with the provider's
// exception as InnerException. Dispose only closes: the adapter can be used again afterwards.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public abstract class DataAccessAdapterBase : IDisposable
	{
		private readonly IPersistenceInfoProvider m_oPersistenceInfoProvider;
		private string m_strConnectionString;
		private IDbConnection m_oConnection;
		private IDbTransaction m_oTransaction;
		private DynamicQueryEngineBase m_oQueryEngine;

		protected DataAccessAdapterBase(IPersistenceInfoProvider persistenceInfoProvider)
		{
			m_oPersistenceInfoProvider = persistenceInfoProvider;
		}

		protected DataAccessAdapterBase(IComPlusAdapterContext comPlusContextHost, IPersistenceInfoProvider persistenceInfoProvider)
			: this(persistenceInfoProvider)
		{
		}

		#region Settings
		/// <summary>Changing it closes the current connection (outside a transaction); the next call connects anew.</summary>
		public string ConnectionString
		{
			get { return m_strConnectionString; }
			set
			{
				if((value != m_strConnectionString) && !IsTransactionInProgress)
				{
					CloseConnection();
				}
				m_strConnectionString = value;
			}
		}

		public bool KeepConnectionOpen { get; set; }

		/// <summary>Command timeout in seconds; 0 or less leaves the provider's default.</summary>
		public int CommandTimeOut { get; set; }

		public bool IsTransactionInProgress { get { return m_oTransaction != null; } }

		protected IDbTransaction PhysicalTransaction { get { return m_oTransaction; } }

		protected IsolationLevel TransactionIsolationLevel { get; private set; }

		protected string TransactionName { get; private set; }
		#endregion

		#region Provider objects (created by the generated DataAccessAdapter)
		protected abstract DynamicQueryEngineBase CreateDynamicQueryEngine();
		protected abstract IDbConnection CreateNewPhysicalConnection(string connectionString);
		/// <summary>Begins a transaction on GetActiveConnection() with TransactionIsolationLevel and TransactionName.</summary>
		protected abstract IDbTransaction CreateNewPhysicalTransaction();
		protected abstract DbDataAdapter CreateNewPhysicalDataAdapter();

		private DynamicQueryEngineBase QueryEngine
		{
			get
			{
				if(m_oQueryEngine == null)
				{
					m_oQueryEngine = CreateDynamicQueryEngine();
					m_oQueryEngine.PersistenceInfoProvider = m_oPersistenceInfoProvider;
				}
				return m_oQueryEngine;
			}
		}
		#endregion

		#region Persistence info
		/// <summary>Hook run on every filter before a query; the query engine looks mappings up itself, so this only lets the generated code attach them.</summary>
		protected virtual void InsertPersistenceInfoObjects(IPredicateExpression expression)
		{
		}

		/// <summary>The generated override calls these for the parts of a sub-query; there is nothing to attach.</summary>
		protected void InsertPersistenceInfoObjects(IRelationCollection relations)
		{
		}

		protected void InsertPersistenceInfoObjects(ISortExpression sorter)
		{
		}

		protected void InsertPersistenceInfoObjects(IGroupByCollection groupBy)
		{
		}

		protected void InsertPersistenceInfoObjects(IExpression expression)
		{
		}

		/// <summary>Hook for predicate types InsertPersistenceInfoObjects does not know.</summary>
		protected virtual void OnInsertPersistenceObjects(IPredicate predicateToInspect)
		{
		}

		protected IFieldPersistenceInfo GetFieldPersistenceInfo(IEntityField2 field)
		{
			return m_oPersistenceInfoProvider.GetFieldPersistenceInfo(field.ContainingObjectName, field.Name);
		}
		#endregion

		#region Connection and transaction
		/// <summary>The adapter's connection (created on first use, not necessarily open).</summary>
		protected IDbConnection GetActiveConnection()
		{
			if(m_oConnection == null)
			{
				m_oConnection = CreateNewPhysicalConnection(m_strConnectionString);
			}
			return m_oConnection;
		}

		public void OpenConnection()
		{
			IDbConnection oConnection = GetActiveConnection();
			if(oConnection.State != ConnectionState.Open)
			{
				oConnection.Open();
			}
		}

		/// <summary>Closes the connection; a running transaction is rolled back.</summary>
		public void CloseConnection()
		{
			if(m_oTransaction != null)
			{
				m_oTransaction.Dispose();
				m_oTransaction = null;
			}
			if(m_oConnection != null)
			{
				m_oConnection.Dispose();
				m_oConnection = null;
			}
		}

		public virtual void StartTransaction(IsolationLevel isolationLevelToUse, string name)
		{
			if(IsTransactionInProgress)
			{
				throw new InvalidOperationException("A transaction is already in progress.");
			}
			TransactionIsolationLevel = isolationLevelToUse;
			TransactionName = name;
			OpenConnection();
			m_oTransaction = CreateNewPhysicalTransaction();
		}

		/// <summary>Commits the running transaction; does nothing when none runs.</summary>
		public virtual void Commit()
		{
			EndTransaction(true);
		}

		/// <summary>Rolls the running transaction back; does nothing when none runs.</summary>
		public virtual void Rollback()
		{
			EndTransaction(false);
		}

		private void EndTransaction(bool commit)
		{
			if(m_oTransaction == null)
			{
				return;
			}
			try
			{
				if(commit)
				{
					m_oTransaction.Commit();
				}
				else
				{
					m_oTransaction.Rollback();
				}
			}
			catch(DbException ex)
			{
				throw new ORMQueryExecutionException("Ending the transaction failed: " + ex.Message, ex);
			}
			finally
			{
				m_oTransaction.Dispose();
				m_oTransaction = null;
				if(!KeepConnectionOpen)
				{
					CloseConnection();
				}
			}
		}

		/// <summary>Closes the connection (rolling back a running transaction); the adapter stays usable.</summary>
		public void Dispose()
		{
			CloseConnection();
		}

		/// <summary>Runs work on the open connection and closes it afterwards unless it is to stay open.</summary>
		private T WithConnection<T>(Func<T> work)
		{
			try
			{
				OpenConnection();
				return work();
			}
			finally
			{
				if(!KeepConnectionOpen && !IsTransactionInProgress)
				{
					CloseConnection();
				}
			}
		}

		/// <summary>Runs the command on the adapter's connection and transaction; database errors become ORMQueryExecutionException.</summary>
		private T Execute<T>(IDbCommand command, Func<IDbCommand, T> run)
		{
			using(command)
			{
				command.Connection = GetActiveConnection();
				command.Transaction = m_oTransaction;
				if(CommandTimeOut > 0)
				{
					command.CommandTimeout = CommandTimeOut;
				}
				try
				{
					return run(command);
				}
				catch(DbException ex)
				{
					throw new ORMQueryExecutionException("An exception was caught during the execution of a query: " + ex.Message
						+ ". Check InnerException of this exception.", ex);
				}
			}
		}
		#endregion

		#region Fetch
		/// <summary>Fetches all entities of the collection's factory type that the bucket selects (null = the whole table).</summary>
		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket)
		{
			FetchEntityCollection(collectionToFill, filterBucket, 0, null, 0, 0);
		}

		/// <summary>As above, at most maxNumberOfItemsToReturn (0 = all), sorted, or only page pageNumber (1-based) of pageSize entities.</summary>
		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket,
			int maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			IEntityFactory2 oFactory = collectionToFill.EntityFactoryToUse;
			IEntityFields2 oTemplate = oFactory.CreateFields();
			SelectQuery oQuery = CreateQuery(FieldList(oTemplate), filterBucket, sortClauses, null);
			bool bJoined = (oQuery.Relations != null) && (oQuery.Relations.Count > 0);
			// joined 1:n rows repeat an entity: DISTINCT where Firebird allows it, and duplicates skipped below
			oQuery.Distinct = bJoined && SortsOnSelectedFields(sortClauses, oTemplate[0].ContainingObjectName);
			if((pageNumber > 0) && (pageSize > 0))
			{
				oQuery.MaxItems = pageSize;
				oQuery.ItemsToSkip = (long)(pageNumber - 1) * pageSize;
			}
			else
			{
				oQuery.MaxItems = maxNumberOfItemsToReturn;
			}
			HashSet<string> oSeen = new HashSet<string>();
			WithConnection(() => Execute(QueryEngine.CreateSelectCommand(oQuery), command =>
			{
				using(IDataReader oReader = command.ExecuteReader())
				{
					while(oReader.Read())
					{
						IEntityFields2 oFields = oFactory.CreateFields();
						ReadRow(oReader, oFields);
						if(bJoined && !oSeen.Add(KeyOf(oFields)))
						{
							continue;
						}
						IEntity2 oEntity = oFactory.Create(oFields);
						oEntity.IsNew = false;
						oFields.IsDirty = false;
						collectionToFill.Add(oEntity);
					}
				}
				return 0;
			}));
		}

		/// <summary>Reads the entity's row by its primary key into its fields; false if there is none.</summary>
		public bool FetchEntity(IEntity2 entityToFetch)
		{
			return WithConnection(() => FetchEntityByPk(entityToFetch));
		}

		/// <summary>One value over the rows the filter selects, e.g. COUNT(*) with AggregateFunction.CountRow.</summary>
		public object GetScalar(IEntityField2 field, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			field.AggregateFunctionToApply = aggregateToApply;
			InsertPersistenceInfoObjects(filter as IPredicateExpression);
			SelectQuery oQuery = new SelectQuery { Fields = new IEntityFieldCore[] { field }, Filter = filter, Relations = relations, GroupBy = groupByClause };
			return WithConnection(() => Execute(QueryEngine.CreateSelectCommand(oQuery), command => command.ExecuteScalar()));
		}

		/// <summary>Fills the table with the fields' columns (named by their Alias) for the rows the bucket selects.</summary>
		public void FetchTypedList(IEntityFields2 fieldCollectionToFetch, DataTable dataTableToFill, IRelationPredicateBucket filterBucket,
			int maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IGroupByCollection groupByClause)
		{
			SelectQuery oQuery = CreateQuery(FieldList(fieldCollectionToFetch), filterBucket, sortClauses, groupByClause);
			oQuery.Distinct = !allowDuplicates;
			oQuery.WithColumnAliases = true;
			oQuery.MaxItems = maxNumberOfItemsToReturn;
			WithConnection(() => Execute(QueryEngine.CreateSelectCommand(oQuery), command =>
			{
				using(IDataReader oReader = command.ExecuteReader())
				{
					dataTableToFill.Load(oReader);
				}
				return 0;
			}));
		}

		private SelectQuery CreateQuery(IList<IEntityFieldCore> fields, IRelationPredicateBucket filterBucket, ISortExpression sorter, IGroupByCollection groupBy)
		{
			SelectQuery oQuery = new SelectQuery { Fields = fields, Sorter = sorter, GroupBy = groupBy };
			if(filterBucket != null)
			{
				InsertPersistenceInfoObjects(filterBucket.PredicateExpression);
				oQuery.Filter = filterBucket.PredicateExpression;
				oQuery.Relations = filterBucket.Relations;
			}
			return oQuery;
		}

		private bool FetchEntityByPk(IEntity2 entity)
		{
			IEntityFields2 oFields = entity.Fields;
			SelectQuery oQuery = new SelectQuery { Fields = FieldList(oFields), Filter = PrimaryKeyFilter(oFields) };
			return Execute(QueryEngine.CreateSelectCommand(oQuery), command =>
			{
				using(IDataReader oReader = command.ExecuteReader())
				{
					if(!oReader.Read())
					{
						return false;
					}
					ReadRow(oReader, oFields);
				}
				entity.IsNew = false;
				oFields.IsDirty = false;
				return true;
			});
		}

		/// <summary>Reads the row into the fields, through the mapping's type converter where there is one.</summary>
		private void ReadRow(IDataRecord record, IEntityFields2 fields)
		{
			for(int i = 0; i < fields.Count; i++)
			{
				object oValue = record.GetValue(i);
				TypeConverter oConverter = GetFieldPersistenceInfo(fields[i]).TypeConverterToUse;
				if((oConverter != null) && !(oValue is DBNull))
				{
					oValue = oConverter.ConvertFrom(null, CultureInfo.InvariantCulture, oValue);
				}
				((EntityField2)fields[i]).SetFetchedValue(ConvertValue(oValue, fields[i].DataType));
			}
		}

		/// <summary>A database value as the field's .NET type (DBNull as null).</summary>
		private static object ConvertValue(object value, Type fieldType)
		{
			if((value == null) || (value is DBNull))
			{
				return null;
			}
			Type oType = Nullable.GetUnderlyingType(fieldType) ?? fieldType;
			return oType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, oType, CultureInfo.InvariantCulture);
		}

		/// <summary>True if ORDER BY names only fields of the fetched entity itself (then DISTINCT is allowed).</summary>
		private static bool SortsOnSelectedFields(ISortExpression sorter, string entityName)
		{
			for(int i = 0; (sorter != null) && (i < sorter.Count); i++)
			{
				IEntityFieldCore oField = sorter[i].FieldToSortCore;
				if((oField.ContainingObjectName != entityName) || !string.IsNullOrEmpty(oField.ObjectAlias))
				{
					return false;
				}
			}
			return true;
		}

		private static string KeyOf(IEntityFields2 fields)
		{
			List<IEntityField2> oKey = fields.PrimaryKeyFields;
			StringBuilder oResult = new StringBuilder();
			foreach(IEntityField2 oField in (oKey.Count > 0) ? (IEnumerable<IEntityField2>)oKey : (IEnumerable<IEntityField2>)FieldList2(fields))
			{
				oResult.Append(oField.CurrentValue).Append('\u0001');
			}
			return oResult.ToString();
		}

		private static List<IEntityFieldCore> FieldList(IEntityFields2 fields)
		{
			return new List<IEntityFieldCore>(FieldList2(fields));
		}

		private static List<IEntityField2> FieldList2(IEntityFields2 fields)
		{
			List<IEntityField2> oList = new List<IEntityField2>(fields.Count);
			for(int i = 0; i < fields.Count; i++)
			{
				oList.Add(fields[i]);
			}
			return oList;
		}

		/// <summary>pk1 = v1 AND ... over the primary key's database values (current values where there are none yet).</summary>
		private static IPredicateExpression PrimaryKeyFilter(IEntityFields2 fields)
		{
			List<IEntityField2> oKey = fields.PrimaryKeyFields;
			if(oKey.Count == 0)
			{
				throw new ORMException("The entity has no primary key.");
			}
			IPredicateExpression oFilter = new PredicateExpression();
			foreach(IEntityField2 oField in oKey)
			{
				oFilter.Add(new FieldCompareValuePredicate(oField, null, ComparisonOperator.Equal, oField.DbValue ?? oField.CurrentValue));
			}
			return oFilter;
		}
		#endregion

		#region Save and delete
		public bool SaveEntity(IEntity2 entityToSave)
		{
			return SaveEntity(entityToSave, false);
		}

		/// <summary>
		/// A new entity is INSERTed with its set fields; an identity field gets the next value of
		/// the sequence its mapping names, written back into the entity. An existing entity gets an
		/// UPDATE of its changed fields by primary key. Afterwards the entity is not new and not
		/// dirty; refetchAfterSave reads it back. Related entities are not saved.
		/// </summary>
		public bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave)
		{
			if(!entityToSave.IsNew && !entityToSave.IsDirty)
			{
				return true;
			}
			bool bSaved = WithConnection(() =>
			{
				IEntityFields2 oFields = entityToSave.Fields;
				string strEntity = entityToSave.LLBLGenProEntityName;
				List<IEntityFieldCore> oToWrite = new List<IEntityFieldCore>();
				int iRows;
				if(entityToSave.IsNew)
				{
					foreach(IEntityField2 oField in FieldList2(oFields))
					{
						IFieldPersistenceInfo oInfo = GetFieldPersistenceInfo(oField);
						if(oInfo.IsIdentity && !string.IsNullOrEmpty(oInfo.IdentityValueSequenceName))
						{
							object oId = Execute(QueryEngine.CreateSequenceCommand(oInfo.IdentityValueSequenceName), command => command.ExecuteScalar());
							oField.ForcedCurrentValueWrite(ConvertValue(oId, oField.DataType));
							oToWrite.Add(oField);
						}
						else if(oField.IsChanged)
						{
							oToWrite.Add(oField);
						}
					}
					iRows = Execute(QueryEngine.CreateInsertCommand(strEntity, oToWrite), command => command.ExecuteNonQuery());
				}
				else
				{
					oToWrite.AddRange(FieldList2(oFields).FindAll(f => f.IsChanged));
					iRows = (oToWrite.Count == 0) ? 1
						: Execute(QueryEngine.CreateUpdateCommand(strEntity, oToWrite, PrimaryKeyFilter(oFields)), command => command.ExecuteNonQuery());
				}
				if(iRows == 0)
				{
					return false;
				}
				oFields.AcceptChanges();
				entityToSave.IsNew = false;
				if(refetchAfterSave)
				{
					FetchEntityByPk(entityToSave);
				}
				return true;
			});
			EntityBase2 oEntity = entityToSave as EntityBase2;
			if(bSaved && (oEntity != null))
			{
				oEntity.OnSaved();
			}
			return bSaved;
		}

		/// <summary>DELETEs the entity's row by primary key; false if there was none.</summary>
		public bool DeleteEntity(IEntity2 entityToDelete)
		{
			return WithConnection(() => Execute(QueryEngine.CreateDeleteCommand(entityToDelete.LLBLGenProEntityName,
				PrimaryKeyFilter(entityToDelete.Fields)), command => command.ExecuteNonQuery()) > 0);
		}
		#endregion
	}

	/// <summary>Base of the generated ComPlusAdapterContext (no COM+ here: its adapter is not kept).</summary>
	public abstract class ComPlusAdapterContextBase : IComPlusAdapterContext
	{
		protected ComPlusAdapterContextBase()
		{
		}

		protected void SetAdapter(DataAccessAdapterBase adapter)
		{
		}

		protected abstract IDbConnection CreateDatabaseConnection(string connectionString);
	}
}
