/*
 * Relations factory for Wf2Voc, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Wordfamily (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Wf2Voc. </summary>
	public class Wf2VocRelations
	{
		/// <summary>CTor</summary>
		public Wf2VocRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Wf2VocEntity and WordfamilyEntity over the m:1 relation they have, using the relation between the fields: Wordfamily.Id - Wf2Voc.Wordfamilyid</summary>
		public virtual IEntityRelation WordfamilyEntityUsingWordfamilyid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(WordfamilyFieldIndex.Id), EntityFieldFactory.Create(Wf2VocFieldIndex.Wordfamilyid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("WordfamilyEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Wf2VocEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
