/*
 * Relations factory for Sequences, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Lesson (1:n).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Sequences. </summary>
	public class SequencesRelations
	{
		/// <summary>CTor</summary>
		public SequencesRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between SequencesEntity and LessonEntity over the 1:n relation they have, using the relation between the fields: Sequences.Id - Lesson.Sequenceid</summary>
		public virtual IEntityRelation LessonEntityUsingSequenceid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SequencesFieldIndex.Id), EntityFieldFactory.Create(LessonFieldIndex.Sequenceid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SequencesEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
