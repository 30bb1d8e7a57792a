/*
 * Lets the mapping library create lesson records, either empty or from a given field set, and
 * supplies the empty 10-field set from EntityFieldsFactory. Lessons have no inheritance tree, so
 * hierarchy fields equal the plain fields, hierarchy relations are null, and every fetched row
 * uses this factory. The name "LessonEntity" ties it to the field and inheritance lookups that
 * LessonRelations also uses.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for LessonEntity instances
	/// </summary>
	[Serializable]
	public class LessonEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public LessonEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty LessonEntity object.</summary>
		/// <returns>A new, empty LessonEntity object.</returns>
		public virtual IEntity2 Create()
		{
			// A new empty lesson is made on every call; the factory itself stays unchanged.
			IEntity2 toReturn = new LessonEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new LessonEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new LessonEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			// The fields are given to the entity directly, so a set built for another type would
			// give the lesson the wrong fields.
			IEntity2 toReturn = new LessonEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			// Produces 10 fresh fields from the "LessonEntity" descriptions.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.LessonEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			// A virtual call to CreateFields, so overriding that method also changes this one.
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			// Null, not an empty collection; callers must handle it.
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// Ignores the row data and the index map, so each row becomes a LessonEntity.
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// The inheritance provider builds the filter from ForEntityName and the negate flag.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		
		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			// Used as the lookup key both here and in LessonRelations, which asks the provider for
			// "LessonEntity".
			get { return "LessonEntity";}
		}
	}
}
