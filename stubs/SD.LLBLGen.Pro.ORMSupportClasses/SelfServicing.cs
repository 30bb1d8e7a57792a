// Stand-in for the SelfServicing part of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses)
// that the program calls: Save/Delete/FetchUsingPK and lazy-load helpers on the entities,
// GetMulti/GetScalar/GetList on the collections, prefetch paths, Transaction, DaoBase and
// TypedViewBase. Everything runs through an adapter of the project's DataAccessAdapter, which
// DataAccessAdapterProvider.CreateAdapter makes (the project's DbUtils.ActualConnectionString sets it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Makes the adapters SelfServicing calls run on.</summary>
	public static class DataAccessAdapterProvider
	{
		/// <summary>Set by the project's DbUtils.ActualConnectionString.</summary>
		public static Func<DataAccessAdapterBase> CreateAdapter { get; set; }

		internal static DataAccessAdapterBase Create()
		{
			if(CreateAdapter == null)
			{
				throw new ORMException("No database: set HelperClasses.DbUtils.ActualConnectionString first.");
			}
			return CreateAdapter();
		}

		/// <summary>Runs work on the transaction's adapter, else on a new one whose connection stays open until work is done.</summary>
		internal static T Run<T>(Transaction transaction, Func<DataAccessAdapterBase, T> work)
		{
			if(transaction != null)
			{
				return work(transaction.Adapter);
			}
			using(DataAccessAdapterBase oAdapter = Create())
			{
				oAdapter.KeepConnectionOpen = true;
				return work(oAdapter);
			}
		}
	}

	public abstract partial class EntityBase2
	{
		[NonSerialized]
		private Transaction m_oTransaction;
		[NonSerialized]
		private HashSet<string> m_oLoadedNavigators;

		/// <summary>The transaction the entity was added to, until it ends.</summary>
		internal Transaction Transaction
		{
			get { return m_oTransaction; }
			set { m_oTransaction = value; }
		}

		#region Save, delete, fetch
		/// <summary>INSERT when new (identity value written back), else UPDATE of the changed fields; related entities are not saved.</summary>
		public bool Save()
		{
			// read back, so that the columns the database filled (defaults) are in the entity
			return DataAccessAdapterProvider.Run(m_oTransaction, a => a.SaveEntity(this, true));
		}

		/// <summary>DELETE by primary key.</summary>
		public bool Delete()
		{
			return DataAccessAdapterProvider.Run(m_oTransaction, a => a.DeleteEntity(this));
		}

		/// <summary>Sets the primary key (values in the order of the key fields) and reads the row; false, and the entity stays new, if there is none.</summary>
		public bool FetchUsingPK(params object[] primaryKeyValues)
		{
			List<IEntityField2> oKey = Fields.PrimaryKeyFields;
			for(int i = 0; i < oKey.Count; i++)
			{
				EntityField2 oField = (EntityField2)oKey[i];
				oField.SetFetchedValue(null);
				oField.SetNewValue(primaryKeyValues[i]);
			}
			Fields.IsDirty = true;
			return DataAccessAdapterProvider.Run(m_oTransaction, a => a.FetchEntity(this));
		}
		#endregion

		#region Lazy loading (called by the generated navigators)
		/// <summary>True if the navigator is to be fetched now: the entity is not new and the navigator was not fetched (or prefetched) before, or forceFetch. Marks it fetched.</summary>
		protected bool LazyLoadDue(string navigatorName, bool forceFetch)
		{
			if(IsNew)
			{
				return false;
			}
			if(m_oLoadedNavigators == null)
			{
				m_oLoadedNavigators = new HashSet<string>();
			}
			return m_oLoadedNavigators.Add(navigatorName) || forceFetch;
		}

		internal void MarkNavigatorLoaded(string navigatorName)
		{
			LazyLoadDue(navigatorName, false);
		}

		/// <summary>The entity the filter (GetRelationInfoXxx()) selects, null if none.</summary>
		protected TEntity FetchRelatedEntity<TEntity>(IEntityFactory2 factory, IRelationPredicateBucket filter) where TEntity : class, IEntity2
		{
			EntityCollectionNonGeneric oResult = new EntityCollectionNonGeneric(factory);
			FetchRelatedEntities(oResult, filter);
			return (oResult.Count == 0) ? null : (TEntity)(IEntity2)oResult[0];
		}

		/// <summary>Replaces the collection's contents with the entities the filter (GetRelationInfoXxx()) selects.</summary>
		protected void FetchRelatedEntities(IEntityCollection2 collection, IRelationPredicateBucket filter)
		{
			((IContainingEntityCollection)collection).ClearForFetch();
			DataAccessAdapterProvider.Run(m_oTransaction, a =>
			{
				a.FetchEntityCollection(collection, filter);
				return 0;
			});
		}
		#endregion

		#region Equality by primary key
		/// <summary>Fetched entities of one type are equal when their primary keys are; a new entity only equals itself.</summary>
		public override bool Equals(object obj)
		{
			EntityBase2 oOther = obj as EntityBase2;
			if(object.ReferenceEquals(this, oOther))
			{
				return true;
			}
			if((oOther == null) || (oOther.GetType() != GetType()) || IsNew || oOther.IsNew)
			{
				return false;
			}
			List<IEntityField2> oKey = Fields.PrimaryKeyFields;
			List<IEntityField2> oOtherKey = oOther.Fields.PrimaryKeyFields;
			for(int i = 0; i < oKey.Count; i++)
			{
				if(!object.Equals(oKey[i].CurrentValue, oOtherKey[i].CurrentValue))
				{
					return false;
				}
			}
			return oKey.Count > 0;
		}

		public override int GetHashCode()
		{
			if(IsNew || (Fields == null) || (Fields.PrimaryKeyFields.Count == 0))
			{
				return base.GetHashCode();
			}
			int iHash = 17;
			foreach(IEntityField2 oField in Fields.PrimaryKeyFields)
			{
				iHash = (iHash * 31) + ((oField.CurrentValue == null) ? 0 : oField.CurrentValue.GetHashCode());
			}
			return iHash;
		}
		#endregion
	}

	public abstract partial class EntityCollectionBase2<TEntity>
	{
		#region GetMulti
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, 0, null, null, null, 0, 0);
		}

		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, 0, null, relations, null, 0, 0);
		}

		public bool GetMulti(IPredicate selectFilter, IPrefetchPath prefetchPath)
		{
			return GetMulti(selectFilter, 0, null, null, prefetchPath, 0, 0);
		}

		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, null, 0, 0);
		}

		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations,
			IPrefetchPath prefetchPath)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, prefetchPath, 0, 0);
		}

		/// <summary>Replaces the contents with the entities the filter selects over the joined relations (each once), sorted, at most max (0 = all) or page pageNumber (1-based) of pageSize; then fetches the prefetch path's related sets.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations,
			IPrefetchPath prefetchPath, int pageNumber, int pageSize)
		{
			Items.Clear();
			return DataAccessAdapterProvider.Run(null, a =>
			{
				a.FetchEntityCollection(this, new RelationPredicateBucket(selectFilter, relations), (int)maxNumberOfItemsToReturn, sortClauses, pageNumber, pageSize);
				if(prefetchPath != null)
				{
					PrefetchPath.Fetch(a, new List<EntityBase2>(Items), prefetchPath);
				}
				return true;
			});
		}
		#endregion

		/// <summary>COUNT(field) / COUNT(*) as Int32 over the rows the filter selects; expressionToExecute is not supported (callers pass null).</summary>
		public object GetScalar(Enum fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		public object GetScalar(Enum fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter,
			IRelationCollection relations, IGroupByCollection groupByClause)
		{
			IEntityField2 oField = EntityFactoryToUse.CreateFields()[Convert.ToInt32(fieldIndex)];
			object oValue = DataAccessAdapterProvider.Run(null, a => a.GetScalar(oField, aggregateToApply, filter, relations, groupByClause));
			return Convert.ToInt32(oValue);
		}

		/// <summary>The collection itself as an IList.</summary>
		public IList GetList()
		{
			return this;
		}

		void IContainingEntityCollection.ClearForFetch()
		{
			Items.Clear();
		}
	}

	/// <summary>The related sets to fetch along with the entities of a GetMulti.</summary>
	[Serializable]
	public class PrefetchPath : IPrefetchPath
	{
		private const int s_iBATCH = 500;
		private readonly List<IPrefetchPathElement> m_oElements = new List<IPrefetchPathElement>();

		/// <summary>entityType: the generated EntityType of the root (not checked).</summary>
		public PrefetchPath(Enum entityType)
		{
		}

		public IPrefetchPathElement Add(IPrefetchPathElement elementToAdd)
		{
			m_oElements.Add(elementToAdd);
			return elementToAdd;
		}

		public IEnumerator GetEnumerator()
		{
			return m_oElements.GetEnumerator();
		}

		/// <summary>
		/// Fetches each element's entities (with its Filter and FilterRelations) and hands them to the
		/// roots through SetRelatedEntityProperty(PropertyName, entity), matched over the relation's
		/// fields; m:n elements are fetched per root over their join chain. The navigator then counts
		/// as fetched, also for roots that got nothing. Elements of another root type are skipped.
		/// </summary>
		internal static void Fetch(DataAccessAdapterBase adapter, List<EntityBase2> roots, IPrefetchPath path)
		{
			foreach(IPrefetchPathElement2 oElement in path)
			{
				IEntityRelation oRelation = oElement.Relation;
				bool bStartIsPk = oRelation.StartEntityIsPkSide;
				if((roots.Count == 0) || ((bStartIsPk ? oRelation.GetPKEntityFieldCore(0) : oRelation.GetFKEntityFieldCore(0)).ContainingObjectName
					!= roots[0].LLBLGenProEntityName))
				{
					continue;
				}
				if(oElement.TypeOfRelation == RelationType.ManyToMany)
				{
					FetchManyToMany(adapter, roots, oElement);
				}
				else
				{
					Dictionary<string, List<EntityBase2>> oRootsByKey = new Dictionary<string, List<EntityBase2>>();
					List<object> oValues = new List<object>();
					foreach(EntityBase2 oRoot in roots)
					{
						string strKey = Key(oRoot, oRelation, bStartIsPk);
						if(!oRootsByKey.ContainsKey(strKey))
						{
							oRootsByKey[strKey] = new List<EntityBase2>();
							oValues.Add(oRoot.Fields[Side(oRelation, bStartIsPk, 0).Name].CurrentValue);
						}
						oRootsByKey[strKey].Add(oRoot);
					}
					for(int i = 0; i < oValues.Count; i += s_iBATCH)
					{
						IPredicateExpression oFilter = new PredicateExpression(new FieldCompareRangePredicate(
							new EntityField2(Side(oRelation, !bStartIsPk, 0)), null, oValues.GetRange(i, Math.Min(s_iBATCH, oValues.Count - i)).ToArray()));
						oFilter.Add(oElement.Filter);
						foreach(EntityBase2 oRelated in FetchElement(adapter, oElement, oFilter))
						{
							List<EntityBase2> oMatches;
							if(oRootsByKey.TryGetValue(Key(oRelated, oRelation, !bStartIsPk), out oMatches))
							{
								oMatches.ForEach(r => r.SetRelatedEntityProperty(oElement.PropertyName, oRelated));
							}
						}
					}
				}
				roots.ForEach(r => r.MarkNavigatorLoaded(oElement.PropertyName));
			}
		}

		/// <summary>Per root: the entities at the end of the element's join chain, whose first entity (the root, under its alias) has the root's primary key.</summary>
		private static void FetchManyToMany(DataAccessAdapterBase adapter, List<EntityBase2> roots, IPrefetchPathElement2 element)
		{
			string strRootAlias = element.FilterRelations[0].AliasStartEntity;
			foreach(EntityBase2 oRoot in roots)
			{
				IPredicateExpression oFilter = new PredicateExpression();
				foreach(IEntityField2 oKeyField in oRoot.Fields.PrimaryKeyFields)
				{
					EntityField2 oField = new EntityField2(oKeyField);
					oField.ObjectAlias = strRootAlias;
					oFilter.Add(new FieldCompareValuePredicate(oField, null, ComparisonOperator.Equal, oKeyField.CurrentValue));
				}
				oFilter.Add(element.Filter);
				foreach(EntityBase2 oRelated in FetchElement(adapter, element, oFilter))
				{
					oRoot.SetRelatedEntityProperty(element.PropertyName, oRelated);
				}
			}
		}

		private static EntityCollectionNonGeneric FetchElement(DataAccessAdapterBase adapter, IPrefetchPathElement2 element, IPredicateExpression filter)
		{
			EntityCollectionNonGeneric oResult = new EntityCollectionNonGeneric(element.EntityFactoryToUse);
			adapter.FetchEntityCollection(oResult, new RelationPredicateBucket(filter, element.FilterRelations), 0, element.Sorter, 0, 0);
			return oResult;
		}

		/// <summary>The relation's i-th field on the primary key side (pkSide) or the foreign key side.</summary>
		private static IEntityFieldCore Side(IEntityRelation relation, bool pkSide, int index)
		{
			return pkSide ? relation.GetPKEntityFieldCore(index) : relation.GetFKEntityFieldCore(index);
		}

		private static string Key(EntityBase2 entity, IEntityRelation relation, bool pkSide)
		{
			StringBuilder oKey = new StringBuilder();
			for(int i = 0; i < relation.AmountFields; i++)
			{
				oKey.Append(entity.Fields[Side(relation, pkSide, i).Name].CurrentValue).Append('\u0001');
			}
			return oKey.ToString();
		}
	}

	/// <summary>A database transaction that entities join with Add: their Save and Delete then run in it. Dispose rolls back what was not committed.</summary>
	public class Transaction : IDisposable
	{
		private readonly DataAccessAdapterBase m_oAdapter;
		private readonly List<EntityBase2> m_oMembers = new List<EntityBase2>();

		public Transaction(IsolationLevel isolationLevelToUse, string name)
		{
			m_oAdapter = DataAccessAdapterProvider.Create();
			m_oAdapter.StartTransaction(isolationLevelToUse, name);
		}

		internal DataAccessAdapterBase Adapter { get { return m_oAdapter; } }

		public void Add(ITransactionalElement elementToAdd)
		{
			EntityBase2 oEntity = (EntityBase2)elementToAdd;
			oEntity.Transaction = this;
			m_oMembers.Add(oEntity);
		}

		public void Commit()
		{
			try
			{
				m_oAdapter.Commit();
			}
			finally
			{
				Release();
			}
		}

		/// <summary>Rolls back; does nothing once the transaction has ended.</summary>
		public void Rollback()
		{
			try
			{
				m_oAdapter.Rollback();
			}
			finally
			{
				Release();
			}
		}

		public void Dispose()
		{
			Rollback();
			m_oAdapter.Dispose();
		}

		private void Release()
		{
			m_oMembers.ForEach(e => e.Transaction = null);
			m_oMembers.Clear();
		}
	}

	/// <summary>Base of the generated TypedListDAO: dynamic lists into a DataTable.</summary>
	public abstract class DaoBase
	{
		/// <summary>Fills the table with the fields' columns (named by their aliases) for the rows the filter selects over the relations; allowDuplicates false gives DISTINCT.</summary>
		public bool GetMultiAsDataTable(IEntityFields2 fieldsToReturn, DataTable tableToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses,
			IPredicate selectFilter, IRelationCollection relations, bool allowDuplicates, IGroupByCollection groupByClause)
		{
			return DataAccessAdapterProvider.Run(null, a =>
			{
				a.FetchTypedList(fieldsToReturn, tableToFill, new RelationPredicateBucket(selectFilter, relations), (int)maxNumberOfItemsToReturn,
					sortClauses, allowDuplicates, groupByClause);
				return true;
			});
		}
	}

	/// <summary>Base of the generated typed views: a DataTable of TRow rows (the subclass creates them in NewRowFromBuilder).</summary>
	[Serializable]
	public abstract class TypedViewBase<TRow> : DataTable where TRow : DataRow
	{
		protected TypedViewBase(string tableName) : base(tableName)
		{
		}

		public int Count { get { return Rows.Count; } }

		public TRow this[int index] { get { return (TRow)Rows[index]; } }

		protected override Type GetRowType()
		{
			return typeof(TRow);
		}
	}
}
