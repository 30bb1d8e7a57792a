/*
 * Lets the mapping library create series records, either empty or wrapping a supplied field set,
 * and supplies the empty 5-field set from EntityFieldsFactory. Series records belong to no
 * inheritance tree, so hierarchy fields equal the plain fields, hierarchy relations are null, and
 * this factory materializes every row. The name "SeriesEntity" is the only link to the field and
 * inheritance providers.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for SeriesEntity instances
	/// </summary>
	[Serializable]
	public class SeriesEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public SeriesEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty SeriesEntity object.</summary>
		/// <returns>A new, empty SeriesEntity object.</returns>
		public virtual IEntity2 Create()
		{
			// A new empty series is made per call; the factory has no fields of its own.
			IEntity2 toReturn = new SeriesEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new SeriesEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new SeriesEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			// The given fields are used unchanged, so they should be a 5-slot series set.
			IEntity2 toReturn = new SeriesEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			// Five fresh fields are built from the "SeriesEntity" descriptions.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.SeriesEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			// Goes through the virtual CreateFields, so an override also changes this result.
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			// Null means series fetches add no hierarchy joins.
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// Row data is not inspected, so every row is read as a SeriesEntity.
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// The filter comes from the inheritance provider, keyed by ForEntityName.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		
		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			// The key must match the one used in EntityFieldsFactory for SeriesEntity.
			get { return "SeriesEntity";}
		}
	}
}
