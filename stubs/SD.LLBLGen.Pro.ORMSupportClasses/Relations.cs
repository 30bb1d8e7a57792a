// Stand-in for the relation classes of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses):
// relations (pk/fk field pairs), relation collections (the JOIN chain of a query), filter buckets
// and prefetch path elements (PrefetchPath in SelfServicing.cs fetches them).
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A relation between a primary key side and a foreign key side, over one or more field pairs.</summary>
	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		private readonly List<IEntityFieldCore> m_oPkFields = new List<IEntityFieldCore>();
		private readonly List<IEntityFieldCore> m_oFkFields = new List<IEntityFieldCore>();

		/// <summary>typeOfRelation is not kept: the prefetch path element tells it.</summary>
		public EntityRelation(RelationType typeOfRelation)
		{
			AliasStartEntity = string.Empty;
			AliasEndEntity = string.Empty;
		}

		/// <summary>True if the start entity (the one the relation is read from) holds the primary key.</summary>
		public bool StartEntityIsPkSide { get; set; }
		public IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		public IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		public string AliasStartEntity { get; private set; }
		public string AliasEndEntity { get; private set; }

		public void SetAliases(string aliasStartEntity, string aliasEndEntity)
		{
			AliasStartEntity = aliasStartEntity ?? string.Empty;
			AliasEndEntity = aliasEndEntity ?? string.Empty;
		}

		public void AddEntityFieldPair(IEntityFieldCore primaryKeyField, IEntityFieldCore foreignKeyField)
		{
			m_oPkFields.Add(primaryKeyField);
			m_oFkFields.Add(foreignKeyField);
		}

		public int AmountFields { get { return m_oPkFields.Count; } }
		public IEntityFieldCore GetPKEntityFieldCore(int index) { return m_oPkFields[index]; }
		public IEntityFieldCore GetFKEntityFieldCore(int index) { return m_oFkFields[index]; }
	}

	/// <summary>Relations of a query in join order: the start entity of the first one is the FROM table.</summary>
	[Serializable]
	public class RelationCollection : IRelationCollection
	{
		private readonly List<IEntityRelation> m_oRelations = new List<IEntityRelation>();

		public RelationCollection()
		{
		}

		/// <summary>Holds the given relations (entity relations) in order.</summary>
		public RelationCollection(params IRelation[] relations)
		{
			foreach(IRelation oRelation in relations)
			{
				Add((IEntityRelation)oRelation);
			}
		}

		public int Count { get { return m_oRelations.Count; } }
		public IEntityRelation this[int index] { get { return m_oRelations[index]; } }

		/// <summary>Adds with the aliases already set on the relation (none by default).</summary>
		public int Add(IEntityRelation relationToAdd)
		{
			m_oRelations.Add(relationToAdd);
			return m_oRelations.Count - 1;
		}

		/// <summary>Adds with the given aliases; hint is always JoinHint.None (an INNER JOIN).</summary>
		public int Add(IEntityRelation relationToAdd, string aliasRelationStartEntity, string aliasRelationEndEntity, JoinHint hint)
		{
			relationToAdd.SetAliases(aliasRelationStartEntity, aliasRelationEndEntity);
			return Add(relationToAdd);
		}

		public IEnumerator GetEnumerator()
		{
			return m_oRelations.GetEnumerator();
		}
	}

	/// <summary>Filter plus relations of a fetch.</summary>
	[Serializable]
	public class RelationPredicateBucket : IRelationPredicateBucket
	{
		public RelationPredicateBucket()
		{
			PredicateExpression = new PredicateExpression();
			Relations = new RelationCollection();
		}

		/// <summary>A bucket over the given filter (null = none) and relations (null = none).</summary>
		internal RelationPredicateBucket(IPredicate filter, IRelationCollection relations)
		{
			PredicateExpression = (filter as IPredicateExpression) ?? new PredicateExpression(filter);
			Relations = relations ?? new RelationCollection();
		}

		public IPredicateExpression PredicateExpression { get; private set; }
		public IRelationCollection Relations { get; private set; }
	}

	/// <summary>A related set to fetch along with entities (the generated PrefetchPath* properties build these).</summary>
	[Serializable]
	public class PrefetchPathElement2 : IPrefetchPathElement2
	{
		public PrefetchPathElement2(IEntityCollection2 retrievalCollection, IEntityRelation relation, int destinationEntityType,
			int toFetchEntityType, int maxAmountOfItemsToReturn, ISortExpression sorter, IRelationPredicateBucket filter,
			IRelationCollection filterRelations, IEntityFactory2 entityFactoryToUse, string propertyName, RelationType typeOfRelation)
		{
			Relation = relation;
			Sorter = sorter;
			Filter = (filter == null) ? new PredicateExpression() : filter.PredicateExpression;
			FilterRelations = filterRelations ?? ((filter == null) ? new RelationCollection() : filter.Relations);
			EntityFactoryToUse = entityFactoryToUse ?? retrievalCollection.EntityFactoryToUse;
			PropertyName = propertyName;
			TypeOfRelation = typeOfRelation;
		}

		public IEntityRelation Relation { get; private set; }
		public ISortExpression Sorter { get; set; }
		public IPredicateExpression Filter { get; set; }
		public IRelationCollection FilterRelations { get; set; }
		public IEntityFactory2 EntityFactoryToUse { get; private set; }
		public string PropertyName { get; private set; }
		public RelationType TypeOfRelation { get; private set; }
	}
}
