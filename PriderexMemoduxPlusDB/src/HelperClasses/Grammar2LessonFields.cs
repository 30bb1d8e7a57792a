///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Grammar2Lesson
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Grammar2Lesson entity</summary>
	public class Grammar2LessonFields
	{
		/// <summary>Returns a new EntityField2 object for the Wordclassid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wordclassid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Grammar2LessonFieldIndex.Wordclassid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Grammar2LessonFieldIndex.Lessonid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Vocableid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Vocableid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Grammar2LessonFieldIndex.Vocableid))); }
		}
	}
}
