/*
 * Relations factory for Wk2Voc, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Wordkind (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Wk2Voc. </summary>
	public class Wk2VocRelations
	{
		/// <summary>CTor</summary>
		public Wk2VocRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Wk2VocEntity and WordkindEntity over the m:1 relation they have, using the relation between the fields: Wordkind.Id - Wk2Voc.Wordkindid</summary>
		public virtual IEntityRelation WordkindEntityUsingWordkindid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(WordkindFieldIndex.Id), EntityFieldFactory.Create(Wk2VocFieldIndex.Wordkindid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("WordkindEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Wk2VocEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
