/*
 * Describes how Vocable joins to Memobox rows, through Memobox.Vocableid, and to itself, through
 * Vocable.Simplexid. Each property builds a new EntityRelation per read, with the key field first
 * and the foreign-key field second. Inheritance info for both ends comes from the shared provider.
 * The Id–Simplexid self-relation is offered in both directions, which is why two properties share
 * that field pair.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Vocable. </summary>
	public partial class VocableRelations
	{
		/// <summary>CTor</summary>
		public VocableRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between VocableEntity and MemoboxEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Memobox.Vocableid</summary>
		public virtual IEntityRelation MemoboxEntityUsingVocableid
		{
			get
			{
				// Starts at a vocable and reaches every Memobox row whose Vocableid equals its Id.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(MemoboxFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MemoboxEntity", false);
				return relation;
			}
		}
		/// <summary>Returns a new IEntityRelation object, between VocableEntity and VocableEntity over the 1:n relation they have, using the relation between the fields: Vocable.Id - Vocable.Simplexid</summary>
		public virtual IEntityRelation VocableEntityUsingSimplexid
		{
			get
			{
				// From a vocable to the vocables whose Simplexid points at it. Example: for Id 12,
				// every vocable with Simplexid 12.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(VocableFieldIndex.Simplexid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", false);
				return relation;
			}
		}

		#region Included code

		#endregion

		#endregion
		
		/// <summary>Returns a new IEntityRelation object, between VocableEntity and VocableEntity over the m:1 relation they have, using the relation between the fields:
		/// Vocable.Id - Vocable.Simplexid </summary>
		public virtual IEntityRelation VocableEntityUsingIdSimplexid
		{
			get
			{
				// Reverse of VocableEntityUsingSimplexid: starting at a vocable, it reaches the
				// one vocable whose Id equals its Simplexid. The start is the foreign-key side, so
				// StartEntityIsPkSide is false and the true inheritance flag sits on the FK side.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(VocableFieldIndex.Simplexid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", true);
				return relation;
			}
		}

		/// <summary>Gets the InheritanceInfoProvider singleton and examines which subtype-relation is related to the entityname passed in. It then returns the relation details of
		/// that subtype-relation. If the passed in entityname is empty or null, it will return the relation details of the relation between the current entity and its
		/// supertype, if the current entity is a subtype. If the entityname is invalid, null is returned. </summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null, whatever name is passed.
			return null;
		}

		/// <summary>Gets the InheritanceInfoProvider singleton and returns the relation details of the relation between the current entity and its supertype, if the current entity is
		/// a subtype, otherwise null</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null.
			return null;
		}
	}
}
