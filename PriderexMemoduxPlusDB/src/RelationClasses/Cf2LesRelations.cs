/*
 * Relations factory for Cf2Les, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Lesson (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Cf2Les. </summary>
	public class Cf2LesRelations
	{
		/// <summary>CTor</summary>
		public Cf2LesRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Cf2LesEntity and LessonEntity over the m:1 relation they have, using the relation between the fields: Lesson.Id - Cf2Les.Lessonid</summary>
		public virtual IEntityRelation LessonEntityUsingLessonid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(LessonFieldIndex.Id), EntityFieldFactory.Create(Cf2LesFieldIndex.Lessonid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Cf2LesEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
