// Stand-in for the interfaces of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses): the
// members the generated DB layer and the stand-in's own adapter use, nothing more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	#region Metadata
	/// <summary>Static description of one entity field.</summary>
	public interface IFieldInfo
	{
		string Name { get; }
		/// <summary>Element (entity) name the field belongs to, e.g. "UsersEntity".</summary>
		string ContainingObjectName { get; }
		Type DataType { get; }
		bool IsPrimaryKey { get; }
		int FieldIndex { get; }
	}

	/// <summary>Where a field lives in the database.</summary>
	public interface IFieldPersistenceInfo
	{
		/// <summary>Table or view name.</summary>
		string SourceObjectName { get; }
		string SourceColumnName { get; }
		/// <summary>The provider's type code, for Firebird an (int)FbDbType.</summary>
		int SourceColumnDbType { get; }
		bool IsIdentity { get; }
		string IdentityValueSequenceName { get; }
		TypeConverter TypeConverterToUse { get; }
		Type ActualDotNetType { get; }
	}

	/// <summary>Field infos per element name.</summary>
	public interface IFieldInfoProvider
	{
		IFieldInfo GetFieldInfo(string entityName, string fieldName);
		IFieldInfo[] GetFieldInfos(string entityName);
		Dictionary<string, int> GetFieldIndexes(string entityName);
	}

	/// <summary>Table and column mapping per element name.</summary>
	public interface IPersistenceInfoProvider
	{
		IFieldPersistenceInfo GetFieldPersistenceInfo(string elementName, string fieldName);
		IFieldPersistenceInfo[] GetAllFieldPersistenceInfos(string elementName);
	}

	/// <summary>Inheritance information of an entity (unused: the project has no hierarchies).</summary>
	public interface IInheritanceInfo
	{
	}

	public interface IInheritanceInfoProvider
	{
		IInheritanceInfo GetInheritanceInfo(string entityName, bool forPkSide);
		IPredicateExpression GetEntityTypeFilter(string entityName, bool negate);
	}
	#endregion

	#region Fields
	/// <summary>A field with its values.</summary>
	public interface IEntityFieldCore : IFieldInfo
	{
		object CurrentValue { get; }
		/// <summary>The value last read from or written to the database.</summary>
		object DbValue { get; }
		bool IsChanged { get; set; }
		/// <summary>True if the value read from the database (DbValue) is NULL.</summary>
		bool IsNull { get; }
		/// <summary>Alias of the entity (table) the field is taken from in a query.</summary>
		string ObjectAlias { get; set; }
		/// <summary>Name of the field in a result set (column alias).</summary>
		string Alias { get; set; }
		AggregateFunction AggregateFunctionToApply { get; set; }
		/// <summary>Sets the current value without change tracking.</summary>
		void ForcedCurrentValueWrite(object value);
	}

	/// <summary>A field of an adapter entity.</summary>
	public interface IEntityField2 : IEntityFieldCore
	{
	}

	/// <summary>A field as the SelfServicing predicate constructors take it (EntityField2 is one).</summary>
	public interface IEntityField : IEntityFieldCore
	{
	}

	public interface IEntityFields2 : IEnumerable
	{
		IEntityField2 this[int index] { get; set; }
		IEntityField2 this[string name] { get; }
		int Count { get; }
		bool IsDirty { get; set; }
		List<IEntityField2> PrimaryKeyFields { get; }
		/// <summary>Makes the current values the database values and clears the change flags.</summary>
		void AcceptChanges();
	}
	#endregion

	#region Entities and collections
	public interface IEntity2 : INotifyPropertyChanged
	{
		IEntityFields2 Fields { get; set; }
		bool IsNew { get; set; }
		bool IsDirty { get; }
		string LLBLGenProEntityName { get; }
		event EventHandler AfterSave;
		void SetRelatedEntity(IEntity2 relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne);
	}

	/// <summary>Creates entities and their fields for one element (the generated factories name it beside IEntityFactory2; nothing is called through it).</summary>
	public interface IEntityFactoryCore
	{
	}

	public interface IEntityFactory2 : IEntityFactoryCore
	{
		IEntity2 Create();
		IEntity2 Create(IEntityFields2 fields);
		IEntityFields2 CreateFields();
	}

	public interface IEntityCollection2 : IEnumerable
	{
		IEntityFactory2 EntityFactoryToUse { get; set; }
		/// <summary>Adds a fetched entity as it is (no relation sync).</summary>
		int Add(IEntity2 entity);
	}

	/// <summary>Validates entities (never used: generated code passes what CreateValidator returns).</summary>
	public interface IValidator
	{
	}

	/// <summary>Uniquing context of entities (only stored).</summary>
	public interface IContext
	{
	}

	/// <summary>COM+ context an adapter can run in (only stored).</summary>
	public interface IComPlusAdapterContext
	{
	}
	#endregion

	#region Predicates, sorting, grouping
	public interface IPredicate
	{
		/// <summary>(int)PredicateType of the predicate.</summary>
		int InstanceType { get; }
		bool Negate { get; set; }
	}

	public interface IPredicateExpressionElement
	{
		PredicateExpressionElementType Type { get; }
		/// <summary>The IPredicate, or the PredicateExpressionOperator.</summary>
		object Contents { get; }
	}

	public interface IPredicateExpression : IPredicate
	{
		/// <summary>Adds with AND.</summary>
		IPredicateExpression Add(IPredicate predicateToAdd);
		IPredicateExpression AddWithAnd(IPredicate predicateToAdd);
		IPredicateExpression AddWithOr(IPredicate predicateToAdd);
		int Count { get; }
		IPredicateExpressionElement this[int index] { get; }
	}

	/// <summary>Right-hand side of a FieldCompareExpressionPredicate: another field.</summary>
	public interface IExpression
	{
		IEntityFieldCore FieldCore { get; }
	}

	public interface ISortClause
	{
		IEntityFieldCore FieldToSortCore { get; }
	}

	public interface ISortExpression : IEnumerable
	{
		int Count { get; }
		ISortClause this[int index] { get; }
	}

	public interface IGroupByCollection : IEnumerable
	{
		int Count { get; }
		IEntityFieldCore this[int index] { get; }
		void Add(IEntityFieldCore field);
	}
	#endregion

	#region Relations and prefetch paths
	/// <summary>A join between two entities in a query.</summary>
	public interface IRelation
	{
		string AliasStartEntity { get; }
		string AliasEndEntity { get; }
		void SetAliases(string aliasStartEntity, string aliasEndEntity);
	}

	/// <summary>A relation over primary key / foreign key field pairs.</summary>
	public interface IEntityRelation : IRelation
	{
		bool StartEntityIsPkSide { get; set; }
		IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		void AddEntityFieldPair(IEntityFieldCore primaryKeyField, IEntityFieldCore foreignKeyField);
		int AmountFields { get; }
		IEntityFieldCore GetPKEntityFieldCore(int index);
		IEntityFieldCore GetFKEntityFieldCore(int index);
	}

	public interface IRelationCollection : IEnumerable
	{
		int Count { get; }
		IEntityRelation this[int index] { get; }
		int Add(IEntityRelation relationToAdd);
		int Add(IEntityRelation relationToAdd, string aliasRelationStartEntity, string aliasRelationEndEntity, JoinHint hint);
	}

	/// <summary>Filter and relations of a fetch.</summary>
	public interface IRelationPredicateBucket
	{
		IPredicateExpression PredicateExpression { get; }
		IRelationCollection Relations { get; }
	}

	/// <summary>A related set to fetch along with entities, with its own filter and the relations that filter needs.</summary>
	public interface IPrefetchPathElement
	{
		IPredicateExpression Filter { get; set; }
		IRelationCollection FilterRelations { get; set; }
	}

	/// <summary>A prefetch path element as the generated PrefetchPathXxx properties build it.</summary>
	public interface IPrefetchPathElement2 : IPrefetchPathElement
	{
		IEntityRelation Relation { get; }
		ISortExpression Sorter { get; set; }
		IEntityFactory2 EntityFactoryToUse { get; }
		string PropertyName { get; }
		RelationType TypeOfRelation { get; }
	}

	/// <summary>The related sets a GetMulti fetches along with its entities.</summary>
	public interface IPrefetchPath : IEnumerable
	{
		/// <summary>Adds the element (any root type is accepted) and returns it, so its filter can be set.</summary>
		IPrefetchPathElement Add(IPrefetchPathElement elementToAdd);
	}
	#endregion

	/// <summary>What a Transaction can take part in (the entities).</summary>
	public interface ITransactionalElement
	{
	}
}
