/*
 * Lets the mapping library create VwScholaFlectionLesson entities, either empty or wrapping a
 * supplied field set, and supplies the empty 14-field set from EntityFieldsFactory (generated
 * style; the first commit lacks this factory). VwScholaFlectionLesson belongs to no inheritance
 * tree, so hierarchy fields equal the plain fields, hierarchy relations are null, and this factory
 * materializes every row.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>
	/// Factory class for VwScholaFlectionLessonEntity instances
	/// </summary>
	[Serializable]
	public class VwScholaFlectionLessonEntityFactory : IEntityFactory2, IEntityFactoryCore
	{
		/// <summary>CTor</summary>
		public VwScholaFlectionLessonEntityFactory()
			: base()
		{
		}

		/// <summary>Creates a new, empty VwScholaFlectionLessonEntity object.</summary>
		/// <returns>A new, empty VwScholaFlectionLessonEntity object.</returns>
		public virtual IEntity2 Create()
		{
			IEntity2 toReturn = new VwScholaFlectionLessonEntity();
			return toReturn;
		}

		/// <summary>Creates a new VwScholaFlectionLessonEntity object.</summary>
		/// <param name="fields">Fields object to set for the new entity.</param>
		/// <returns>A new VwScholaFlectionLessonEntity object.</returns>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new VwScholaFlectionLessonEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new Entityfields object which is ready for use with the entity specified which is related to this factory.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.VwScholaFlectionLessonEntity);
		}

		/// <summary>Creates a new Entityfields object for the entity related to this factory; the entity has no hierarchy, so these are its own fields.</summary>
		/// <returns>Empty entityfields object for use with the entity specified and which is related to this factory</returns>
		public virtual IEntityFields2 CreateHierarchyFields()
		{
			return CreateFields();
		}

		/// <summary>Returns the hierarchy relations of this entity.</summary>
		/// <returns>Always null, the entity has no hierarchy.</returns>
		public virtual IRelationCollection CreateHierarchyRelations()
		{
			return null;
		}

		/// <summary>Gets the entity factory to use for the row passed in.</summary>
		/// <param name="fieldValues">the array of entity fields values which are read from the persistent storage</param>
		/// <param name="entityFieldStartIndexesPerEntity">The mapping of which entitytype starts where in the datareader row array</param>
		/// <returns>This factory.</returns>
		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			return this;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <param name="negate">Flag to produce a negated filter predicate or not</param>
		/// <returns>PredicateExpression with the filter in.</returns>
		/// <remarks>Only useful in entity inheriton hierarchies</remarks>
		public virtual IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, negate);
		}

		/// <summary>Gets the name of the entity for which this factory produces objects.</summary>
		public virtual string ForEntityName
		{
			get { return "VwScholaFlectionLessonEntity";}
		}
	}
}
