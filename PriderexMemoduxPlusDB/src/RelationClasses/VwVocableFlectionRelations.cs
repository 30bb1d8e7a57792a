/*
 * Relations factory for VwVocableFlection, written in the generated style of the first commit's
 * relation classes (the first commit lacks it). Each property builds a new EntityRelation on every
 * read, with the primary-key field first and the foreign-key field second: Vocable (m:1),
 * Wordclass (m:1), Form (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: VwVocableFlection. </summary>
	public class VwVocableFlectionRelations
	{
		/// <summary>CTor</summary>
		public VwVocableFlectionRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between VwVocableFlectionEntity and VocableEntity over the m:1 relation they have, using the relation between the fields: Vocable.Id - VwVocableFlection.Vocableid</summary>
		public virtual IEntityRelation VocableEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(VwVocableFlectionFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VwVocableFlectionEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VwVocableFlectionEntity and WordclassEntity over the m:1 relation they have, using the relation between the fields: Wordclass.Id - VwVocableFlection.Wcid</summary>
		public virtual IEntityRelation WordclassEntityUsingWcid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(WordclassFieldIndex.Id), EntityFieldFactory.Create(VwVocableFlectionFieldIndex.Wcid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("WordclassEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VwVocableFlectionEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between VwVocableFlectionEntity and FormEntity over the m:1 relation they have, using the relation between the fields: Form.Id - VwVocableFlection.Formid</summary>
		public virtual IEntityRelation FormEntityUsingFormid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(FormFieldIndex.Id), EntityFieldFactory.Create(VwVocableFlectionFieldIndex.Formid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FormEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VwVocableFlectionEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
