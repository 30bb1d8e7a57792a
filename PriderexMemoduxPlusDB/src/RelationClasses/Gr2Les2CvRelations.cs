/*
 * Relations factory for Gr2Les2Cv, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Grammar2Lesson (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Gr2Les2Cv. </summary>
	public class Gr2Les2CvRelations
	{
		/// <summary>CTor</summary>
		public Gr2Les2CvRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Gr2Les2CvEntity and Grammar2LessonEntity over the m:1 relation they have, using the relation between the fields: Grammar2Lesson.Id - Gr2Les2Cv.Grammar2Lessonid</summary>
		public virtual IEntityRelation Grammar2LessonEntityUsingGrammar2Lessonid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(Grammar2LessonFieldIndex.Id), EntityFieldFactory.Create(Gr2Les2CvFieldIndex.Grammar2Lessonid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Grammar2LessonEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Gr2Les2CvEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
