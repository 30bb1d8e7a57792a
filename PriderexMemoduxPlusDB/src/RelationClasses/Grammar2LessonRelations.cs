/*
 * Relations factory for Grammar2Lesson, written in the generated style of the first commit's
 * relation classes (the first commit lacks it). Each property builds a new EntityRelation on every
 * read, with the primary-key field first and the foreign-key field second: Lesson (m:1), Wordclass
 * (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Grammar2Lesson. </summary>
	public class Grammar2LessonRelations
	{
		/// <summary>CTor</summary>
		public Grammar2LessonRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Grammar2LessonEntity and LessonEntity over the m:1 relation they have, using the relation between the fields: Lesson.Id - Grammar2Lesson.Lessonid</summary>
		public virtual IEntityRelation LessonEntityUsingLessonid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(LessonFieldIndex.Id), EntityFieldFactory.Create(Grammar2LessonFieldIndex.Lessonid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Grammar2LessonEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Grammar2LessonEntity and WordclassEntity over the m:1 relation they have, using the relation between the fields: Wordclass.Id - Grammar2Lesson.Wordclassid</summary>
		public virtual IEntityRelation WordclassEntityUsingWordclassid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(WordclassFieldIndex.Id), EntityFieldFactory.Create(Grammar2LessonFieldIndex.Wordclassid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("WordclassEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Grammar2LessonEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
