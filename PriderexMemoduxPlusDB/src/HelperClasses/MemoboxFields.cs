///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Memobox entity</summary>
	public class MemoboxFields
	{
		/// <summary>Returns a new EntityField2 object for the Userid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Userid
		{
			// Userid is one of the three primary key parts of Memobox, so a single memo box row is
			// found only by filtering on Userid, Vocableid and Lessonid together. The getter goes
			// through EntityFieldFactory.Create.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(MemoboxFieldIndex.Userid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Vocableid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Vocableid
		{
			// Vocableid is a key part that is also a foreign key and is never null.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(MemoboxFieldIndex.Vocableid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonid
		{
			// Lessonid is the third key part, also a non-null foreign key.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(MemoboxFieldIndex.Lessonid))); }
		}
	}
}
