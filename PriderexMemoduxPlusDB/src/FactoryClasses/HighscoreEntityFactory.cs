/*
 * Lets the mapping library create high score records, either empty or wrapping a supplied field
 * set, and gives it the empty field set for that type from EntityFieldsFactory. High scores have
 * no inheritance tree, so hierarchy fields fall back to the plain fields, hierarchy relations are
 * null, and this factory answers for every row. Its only identity is the name "HighscoreEntity",
 * which the inheritance provider uses to build the type filter.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for HighscoreEntity instances
	/// </summary>
	[Serializable]
	public class HighscoreEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public HighscoreEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty HighscoreEntity object.</summary>
		/// <returns>A new, empty HighscoreEntity object.</returns>
		public virtual IEntity2 Create()
		{
			// A separate entity is returned on each call; the factory keeps no state between
			// calls.
			IEntity2 toReturn = new HighscoreEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new HighscoreEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new HighscoreEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			// The given fields become the entity's fields as they are, so they should come from a
			// HighscoreEntity field set with 9 slots.
			IEntity2 toReturn = new HighscoreEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			// Delegates to EntityFieldsFactory, which builds 9 new fields from the
			// "HighscoreEntity" descriptions.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.HighscoreEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			// Uses the virtual CreateFields, so a subclass that overrides it changes both results.
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			// A null result means no extra joins are added when high scores are fetched.
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// Both arguments are unused, so the row contents never switch the factory to another
			// type.
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// Passes ForEntityName and the negate flag on to the shared inheritance provider,
			// which builds the filter.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		
		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			// Must equal the key used for this type in EntityFieldsFactory and the inheritance
			// provider.
			get { return "HighscoreEntity";}
		}
	}
}
