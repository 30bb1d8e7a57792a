/*
 * Relations factory for Classgroup, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Cv2Cg (1:n), Vocable (1:n).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Classgroup. </summary>
	public class ClassgroupRelations
	{
		/// <summary>CTor</summary>
		public ClassgroupRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between ClassgroupEntity and Cv2CgEntity over the 1:n relation they have, using the relation between the fields: Classgroup.Id - Cv2Cg.Classgroupid</summary>
		public virtual IEntityRelation Cv2CgEntityUsingClassgroupid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassgroupFieldIndex.Id), EntityFieldFactory.Create(Cv2CgFieldIndex.Classgroupid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassgroupEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Cv2CgEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ClassgroupEntity and VocableEntity over the 1:n relation they have, using the relation between the fields: Classgroup.Id - Vocable.Classgroupid</summary>
		public virtual IEntityRelation VocableEntityUsingClassgroupid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassgroupFieldIndex.Id), EntityFieldFactory.Create(VocableFieldIndex.Classgroupid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassgroupEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
