/*
 * Lets the mapping library create user records, either empty or wrapping a given field set, and
 * supplies the empty 9-field set from EntityFieldsFactory. Users have no inheritance tree, so
 * hierarchy fields fall back to the plain fields, hierarchy relations are null, and this factory
 * builds every fetched row. The name "UsersEntity" is also the start entity in UsersRelations, so
 * these lookups must agree.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for UsersEntity instances
	/// </summary>
	[Serializable]
	public class UsersEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public UsersEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty UsersEntity object.</summary>
		/// <returns>A new, empty UsersEntity object.</returns>
		public virtual IEntity2 Create()
		{
			// A new empty user is returned each time; the factory holds no state.
			IEntity2 toReturn = new UsersEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new UsersEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new UsersEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			// The given fields are attached as they are, so they should be a 9-slot Users set.
			IEntity2 toReturn = new UsersEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			// Builds 9 new fields from the "UsersEntity" descriptions.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.UsersEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			// Calls the virtual CreateFields, so both methods change together under an override.
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			// Null rather than an empty collection, so callers must handle it.
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// Neither argument is read, so every row becomes a UsersEntity.
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// Delegates to the shared inheritance provider, passing ForEntityName and negate.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		
		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			// Must match the name UsersRelations and EntityFieldsFactory use for this type.
			get { return "UsersEntity";}
		}
	}
}
