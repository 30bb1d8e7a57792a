/*
 * Lets the mapping library make book records in three forms: an empty BookEntity, one wrapping a
 * given field set, or just the empty field set, which comes from EntityFieldsFactory under
 * EntityType.BookEntity. Because books form no inheritance tree, the hierarchy fields are the
 * plain fields, the hierarchy relations are null, and every fetched row is built by this same
 * factory. The factory has no instance fields, so one instance can serve any number of calls.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for BookEntity instances
	/// </summary>
	[Serializable]
	public class BookEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public BookEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty BookEntity object.</summary>
		/// <returns>A new, empty BookEntity object.</returns>
		public virtual IEntity2 Create()
		{
			// A new entity is made on each call; nothing is cached in the factory.
			IEntity2 toReturn = new BookEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new BookEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new BookEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			// The fields object is handed straight to the entity, so it should be a set made for
			// books, such as one from CreateFields.
			IEntity2 toReturn = new BookEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			// Returns a 7-slot set in which each slot is a fresh field built from the provider's
			// "BookEntity" descriptions.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.BookEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			// Goes through the virtual CreateFields, so an override of CreateFields also changes
			// this result.
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			// Callers get null here, not an empty collection, and must check for it.
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The row values and the start-index map are ignored, so every row is materialized as
			// a BookEntity by this factory.
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// The filter is keyed by ForEntityName, so that string must match a name the
			// inheritance provider knows.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		
		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			// The same name keys the field lookups in EntityFieldsFactory and the inheritance
			// lookups in the relation classes.
			get { return "BookEntity";}
		}
	}
}
