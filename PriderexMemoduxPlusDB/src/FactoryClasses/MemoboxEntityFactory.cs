/*
 * Lets the mapping library create card box records (Memobox), either empty or wrapping a supplied
 * field set, and supplies the empty 3-field set from EntityFieldsFactory. These records belong to
 * no inheritance tree, so hierarchy fields equal the plain fields, hierarchy relations are null,
 * and this factory builds every row. Both UsersRelations and LessonRelations name "MemoboxEntity"
 * as the referencing side of their relations.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for MemoboxEntity instances
	/// </summary>
	[Serializable]
	public class MemoboxEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public MemoboxEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty MemoboxEntity object.</summary>
		/// <returns>A new, empty MemoboxEntity object.</returns>
		public virtual IEntity2 Create()
		{
			// Each call yields a new record; the factory holds no state.
			IEntity2 toReturn = new MemoboxEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new MemoboxEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new MemoboxEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			// The supplied fields go into the entity unchanged, so they should be a 3-slot Memobox
			// set.
			IEntity2 toReturn = new MemoboxEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			// Three new fields are built from the "MemoboxEntity" descriptions.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			// Calls the virtual CreateFields, so an override there is picked up here too.
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			// Null, so no hierarchy joins are added for this type.
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// Row values and start indexes play no part; every row is built as a MemoboxEntity.
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// The filter is built by the shared provider from ForEntityName and the negate flag.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		
		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			// Must match the name used for the Memobox side in the relation classes and in
			// EntityFieldsFactory.
			get { return "MemoboxEntity";}
		}
	}
}
