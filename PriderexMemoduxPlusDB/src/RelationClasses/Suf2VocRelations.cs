/*
 * Relations factory for Suf2Voc, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Suffix (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Suf2Voc. </summary>
	public class Suf2VocRelations
	{
		/// <summary>CTor</summary>
		public Suf2VocRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Suf2VocEntity and SuffixEntity over the m:1 relation they have, using the relation between the fields: Suffix.Id - Suf2Voc.Suffixid</summary>
		public virtual IEntityRelation SuffixEntityUsingSuffixid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SuffixFieldIndex.Id), EntityFieldFactory.Create(Suf2VocFieldIndex.Suffixid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SuffixEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Suf2VocEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
