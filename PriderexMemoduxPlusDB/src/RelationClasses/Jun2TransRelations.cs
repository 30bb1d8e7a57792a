/*
 * Relations factory for Jun2Trans, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Translation (m:1), Junktur
 * (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Jun2Trans. </summary>
	public class Jun2TransRelations
	{
		/// <summary>CTor</summary>
		public Jun2TransRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Jun2TransEntity and TranslationEntity over the m:1 relation they have, using the relation between the fields: Translation.Id - Jun2Trans.Translationid</summary>
		public virtual IEntityRelation TranslationEntityUsingTranslationid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(TranslationFieldIndex.Id), EntityFieldFactory.Create(Jun2TransFieldIndex.Translationid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("TranslationEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Jun2TransEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Jun2TransEntity and JunkturEntity over the m:1 relation they have, using the relation between the fields: Junktur.Id - Jun2Trans.Junkturid</summary>
		public virtual IEntityRelation JunkturEntityUsingJunkturid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(JunkturFieldIndex.Id), EntityFieldFactory.Create(Jun2TransFieldIndex.Junkturid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("JunkturEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Jun2TransEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
