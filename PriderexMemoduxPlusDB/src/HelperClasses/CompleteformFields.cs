///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Completeform
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Completeform entity</summary>
	public class CompleteformFields
	{
		/// <summary>Returns a new EntityField2 object for the Vocableid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Vocableid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(CompleteformFieldIndex.Vocableid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wordclassid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wordclassid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(CompleteformFieldIndex.Wordclassid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Word field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Word
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(CompleteformFieldIndex.Word))); }
		}
	}
}
