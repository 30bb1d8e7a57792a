/*
 * Relations of Lesson that the program uses and the first commit's relations class lacks (the
 * class is partial for them): the translations taught in a lesson (Trans2Les).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	public partial class LessonRelations
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between LessonEntity and Trans2LesEntity over the 1:n relation they have, using the relation between the fields: Lesson.Id - Trans2Les.Lessonid</summary>
		public virtual IEntityRelation Trans2LesEntityUsingLessonid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(LessonFieldIndex.Id), EntityFieldFactory.Create(Trans2LesFieldIndex.Lessonid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Trans2LesEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
