/*
 * Creates empty VocableEntity objects for the LLBLGen Pro runtime, either with a field set it
 * builds or with one the caller passes in, and supplies that field set through CreateFields. The
 * entity has no inheritance hierarchy, so the hierarchy methods fall back to the plain field set
 * and a null relation collection. GetEntityTypeFilter passes the name from ForEntityName to the
 * shared inheritance info provider to get a type filter.
 */
namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>Factory to create new, empty VocableEntity objects.</summary>
	[System.Serializable]
	public class VocableEntityFactory : SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactoryCore
	{		
		#region IEntityFactory2.* and factory convenience methods
		/// <summary>Creates a new, empty VocableEntity object.</summary>
		/// <returns>A new, empty VocableEntity object.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create()
		{
			// The cast only widens the concrete entity to the IEntity2 interface the factory
			// contract returns, and every call builds a new instance, so callers never get a
			// shared object.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 toReturn = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)new Priderex.MemoduxPlus.DB.EntityClasses.VocableEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty VocableEntity object, using the passed in fields which can also be passed to a related entity factory, so fields are injected through all entities in that graph if applicable.</summary>
		/// <param name="fields">Fields to inject</param>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			// The given fields go straight to the entity constructor, so the entity uses that set
			// instead of building its own; a caller wanting a fresh set can pass the result of
			// CreateFields.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 toReturn = (SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)new Priderex.MemoduxPlus.DB.EntityClasses.VocableEntity(fields);
			return toReturn;
		}

		/// <summary>Creates new fields for VocableEntity.</summary>
		/// <returns>IEntityFields2 with the fields of the entity in this factory</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			// The field set is looked up by the EntityType value, not by the factory's class, so
			// this result and ForEntityName must both point at VocableEntity for the factory to
			// stay consistent.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.VocableEntity);
		}

		/// <summary>Creates new fields for the complete entity hierarchy for the entity for which this factory is for.</summary>
		/// <returns>IEntityFields2 object with all fields which are in the entity for which this factory is for.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateHierarchyFields()
		{
			// With no subtypes, the hierarchy's fields are just the entity's own fields, so
			// reusing CreateFields keeps both methods returning the same layout.
			return CreateFields();
		}
		
		/// <summary>Creates the relations of the entity hierarchy.</summary>
		/// <returns>Always null, as this entity is not part of a hierarchy.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection CreateHierarchyRelations()
		{
			return null;
		}		
		#endregion
		
		#region Class Property Declarations
		/// <summary>Gets the name of the entity this factory is for.</summary>
		/// <returns>the name of the entity this factory is a factory for, as a string.</returns>
		public virtual string ForEntityName
		{ 
			// This string is the key GetEntityTypeFilter passes to the inheritance info provider,
			// so changing it changes which filter comes back.
			get { return "VocableEntity";}
		}

		/// <summary>Gets the entity factory to use for the passed in field values.</summary>
		/// <param name="fieldValues">The field values of the entity to create.</param>
		/// <param name="entityFieldStartIndexesPerEntity">Dictionary which contains the start indexes of the fields per entity.</param>
		/// <returns>This factory.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 GetEntityFactory(object[] fieldValues, System.Collections.Generic.Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The row values and start indexes are ignored: with no subtypes every fetched row
			// maps to VocableEntity, so this factory is always the answer.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2)this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter (!(filter)), true or false</param>
		/// <returns>ready to use predicateexpression</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			// Uses the process-wide provider instance; passing true for negate asks for the
			// inverted filter.
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}
		#endregion
	}
}
