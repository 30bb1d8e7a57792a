/*
 * Relations factory for Cv2Cg, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Classvalue (m:1), Classgroup
 * (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Cv2Cg. </summary>
	public class Cv2CgRelations
	{
		/// <summary>CTor</summary>
		public Cv2CgRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Cv2CgEntity and ClassvalueEntity over the m:1 relation they have, using the relation between the fields: Classvalue.Id - Cv2Cg.Classvalueid</summary>
		public virtual IEntityRelation ClassvalueEntityUsingClassvalueid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassvalueFieldIndex.Id), EntityFieldFactory.Create(Cv2CgFieldIndex.Classvalueid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassvalueEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Cv2CgEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Cv2CgEntity and ClassgroupEntity over the m:1 relation they have, using the relation between the fields: Classgroup.Id - Cv2Cg.Classgroupid</summary>
		public virtual IEntityRelation ClassgroupEntityUsingClassgroupid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassgroupFieldIndex.Id), EntityFieldFactory.Create(Cv2CgFieldIndex.Classgroupid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassgroupEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Cv2CgEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
