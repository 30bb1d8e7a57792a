/*
 * Relations factory for Scope2Voc, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Scope (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Scope2Voc. </summary>
	public class Scope2VocRelations
	{
		/// <summary>CTor</summary>
		public Scope2VocRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Scope2VocEntity and ScopeEntity over the m:1 relation they have, using the relation between the fields: Scope.Id - Scope2Voc.Scopeid</summary>
		public virtual IEntityRelation ScopeEntityUsingScopeid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(ScopeFieldIndex.Id), EntityFieldFactory.Create(Scope2VocFieldIndex.Scopeid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ScopeEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Scope2VocEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
