/*
 * Relations factory for Pre2Voc, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Prefix (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Pre2Voc. </summary>
	public class Pre2VocRelations
	{
		/// <summary>CTor</summary>
		public Pre2VocRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Pre2VocEntity and PrefixEntity over the m:1 relation they have, using the relation between the fields: Prefix.Id - Pre2Voc.Prefixid</summary>
		public virtual IEntityRelation PrefixEntityUsingPrefixid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(PrefixFieldIndex.Id), EntityFieldFactory.Create(Pre2VocFieldIndex.Prefixid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("PrefixEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Pre2VocEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
