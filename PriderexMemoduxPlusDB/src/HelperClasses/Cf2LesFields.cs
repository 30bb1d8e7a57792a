///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Cf2Les
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Cf2Les entity</summary>
	public class Cf2LesFields
	{
		/// <summary>Returns a new EntityField2 object for the SeriescodeUpper field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 SeriescodeUpper
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Cf2LesFieldIndex.SeriescodeUpper))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonnumber field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonnumber
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Cf2LesFieldIndex.Lessonnumber))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Cf2LesFieldIndex.Lessonid))); }
		}
	}
}
