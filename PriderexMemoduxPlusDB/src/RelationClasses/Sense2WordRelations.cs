/*
 * Relations factory for Sense2Word, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Germanword (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Sense2Word. </summary>
	public class Sense2WordRelations
	{
		/// <summary>CTor</summary>
		public Sense2WordRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Sense2WordEntity and GermanwordEntity over the m:1 relation they have, using the relation between the fields: Germanword.Id - Sense2Word.Germanwordid</summary>
		public virtual IEntityRelation GermanwordEntityUsingGermanwordid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(GermanwordFieldIndex.Id), EntityFieldFactory.Create(Sense2WordFieldIndex.Germanwordid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("GermanwordEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Sense2WordEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
