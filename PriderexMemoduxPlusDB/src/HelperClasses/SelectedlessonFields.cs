///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Selectedlesson entity</summary>
	public class SelectedlessonFields
	{
		/// <summary>Returns a new EntityField2 object for the Lessonid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonid
		{
			// Lessonid and Userid together form the Selectedlesson key, so filtering on both finds
			// at most one row. Each getter fetches its field from EntityFieldFactory.Create.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SelectedlessonFieldIndex.Lessonid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Userid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Userid
		{
			// Userid is a non-null foreign key and key part.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SelectedlessonFieldIndex.Userid))); }
		}
	}
}
