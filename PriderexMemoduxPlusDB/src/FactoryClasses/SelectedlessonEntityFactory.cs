/*
 * Lets the mapping library create selected-lesson records, either empty or from a given field set,
 * and supplies the empty 2-field set from EntityFieldsFactory, the smallest set of any type. This
 * type has no inheritance tree, so hierarchy fields equal the plain fields, hierarchy relations
 * are null, and this factory builds every row. Its name appears as the foreign-key side in both
 * UsersRelations and LessonRelations.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for SelectedlessonEntity instances
	/// </summary>
	[Serializable]
	public class SelectedlessonEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public SelectedlessonEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty SelectedlessonEntity object.</summary>
		/// <returns>A new, empty SelectedlessonEntity object.</returns>
		public virtual IEntity2 Create()
		{
			// Returns a distinct empty record on every call.
			IEntity2 toReturn = new SelectedlessonEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new SelectedlessonEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new SelectedlessonEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			// The passed fields become the record's fields directly; a set from CreateFields gives
			// the expected 2 slots.
			IEntity2 toReturn = new SelectedlessonEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			// Only 2 fields are built, from the "SelectedlessonEntity" descriptions.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.SelectedlessonEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			// Because this goes through the virtual CreateFields, both methods stay in step under
			// an override.
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			// Null is returned rather than an empty collection, so callers must check for it.
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The arguments are ignored, so no row can select a different factory.
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// Hands ForEntityName and negate to the inheritance provider, which builds the
			// predicate.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		
		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			// Must match "SelectedlessonEntity" as used by EntityFieldsFactory and the relation
			// classes.
			get { return "SelectedlessonEntity";}
		}
	}
}
