/*
 * Relations factory for Classvalue, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Classattribute (m:1), Cv2Cg
 * (1:n), Gr2Les2Cv (1:n).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Classvalue. </summary>
	public class ClassvalueRelations
	{
		/// <summary>CTor</summary>
		public ClassvalueRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between ClassvalueEntity and ClassattributeEntity over the m:1 relation they have, using the relation between the fields: Classattribute.Id - Classvalue.Attributeid</summary>
		public virtual IEntityRelation ClassattributeEntityUsingAttributeid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassattributeFieldIndex.Id), EntityFieldFactory.Create(ClassvalueFieldIndex.Attributeid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassattributeEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassvalueEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ClassvalueEntity and Cv2CgEntity over the 1:n relation they have, using the relation between the fields: Classvalue.Id - Cv2Cg.Classvalueid</summary>
		public virtual IEntityRelation Cv2CgEntityUsingClassvalueid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassvalueFieldIndex.Id), EntityFieldFactory.Create(Cv2CgFieldIndex.Classvalueid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassvalueEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Cv2CgEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ClassvalueEntity and Gr2Les2CvEntity over the 1:n relation they have, using the relation between the fields: Classvalue.Id - Gr2Les2Cv.Classvalueid</summary>
		public virtual IEntityRelation Gr2Les2CvEntityUsingClassvalueid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ClassvalueFieldIndex.Id), EntityFieldFactory.Create(Gr2Les2CvFieldIndex.Classvalueid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClassvalueEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Gr2Les2CvEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
