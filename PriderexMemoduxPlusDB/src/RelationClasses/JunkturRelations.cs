/*
 * Relations factory for Junktur, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Jun2Trans (1:n).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Junktur. </summary>
	public class JunkturRelations
	{
		/// <summary>CTor</summary>
		public JunkturRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between JunkturEntity and Jun2TransEntity over the 1:n relation they have, using the relation between the fields: Junktur.Id - Jun2Trans.Junkturid</summary>
		public virtual IEntityRelation Jun2TransEntityUsingJunkturid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(JunkturFieldIndex.Id), EntityFieldFactory.Create(Jun2TransFieldIndex.Junkturid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("JunkturEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Jun2TransEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
