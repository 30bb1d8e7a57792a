/*
 * Relations factory for Translation, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Trans2Les (1:n), Vocable
 * (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Translation. </summary>
	public class TranslationRelations
	{
		/// <summary>CTor</summary>
		public TranslationRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between TranslationEntity and Trans2LesEntity over the 1:n relation they have, using the relation between the fields: Translation.Id - Trans2Les.Translationid</summary>
		public virtual IEntityRelation Trans2LesEntityUsingTranslationid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TranslationFieldIndex.Id), EntityFieldFactory.Create(Trans2LesFieldIndex.Translationid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TranslationEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Trans2LesEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between TranslationEntity and VocableEntity over the m:1 relation they have, using the relation between the fields: Vocable.Id - Translation.Vocableid</summary>
		public virtual IEntityRelation VocableEntityUsingVocableid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(VocableFieldIndex.Id), EntityFieldFactory.Create(TranslationFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TranslationEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
