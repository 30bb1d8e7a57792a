/*
 * Relations factory for Completeform, written in the generated style of the first commit's
 * relation classes (the first commit lacks it). Each property builds a new EntityRelation on every
 * read, with the primary-key field first and the foreign-key field second: Cf2Les (1:n), Wordclass
 * (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Completeform. </summary>
	public class CompleteformRelations
	{
		/// <summary>CTor</summary>
		public CompleteformRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between CompleteformEntity and Cf2LesEntity over the 1:n relation they have, using the relation between the fields: Completeform.Id - Cf2Les.Completeformid</summary>
		public virtual IEntityRelation Cf2LesEntityUsingCompleteformid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(CompleteformFieldIndex.Id), EntityFieldFactory.Create(Cf2LesFieldIndex.Completeformid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("CompleteformEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Cf2LesEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between CompleteformEntity and WordclassEntity over the m:1 relation they have, using the relation between the fields: Wordclass.Id - Completeform.Wordclassid</summary>
		public virtual IEntityRelation WordclassEntityUsingWordclassid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(WordclassFieldIndex.Id), EntityFieldFactory.Create(CompleteformFieldIndex.Wordclassid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("WordclassEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("CompleteformEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
