/*
 * Relations factory for VwArena, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: VwWordclass (1:n).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: VwArena. </summary>
	public class VwArenaRelations
	{
		/// <summary>CTor</summary>
		public VwArenaRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between VwArenaEntity and VwWordclassEntity over the 1:n relation they have, using the relation between the fields: VwArena.Vocableid - VwWordclass.Vocableid</summary>
		public virtual IEntityRelation VwWordclassEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VwArenaFieldIndex.Vocableid), EntityFieldFactory.Create(VwWordclassFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VwArenaEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VwWordclassEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
