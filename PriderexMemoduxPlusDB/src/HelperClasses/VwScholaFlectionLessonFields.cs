///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwScholaFlectionLesson
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwScholaFlectionLesson entity</summary>
	public class VwScholaFlectionLessonFields
	{
		/// <summary>Returns a new EntityField2 object for the Vocableid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Vocableid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaFlectionLessonFieldIndex.Vocableid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Formcode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Formcode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaFlectionLessonFieldIndex.Formcode))); }
		}

		/// <summary>Returns a new EntityField2 object for the Seriescode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Seriescode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaFlectionLessonFieldIndex.Seriescode))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wcid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wcid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaFlectionLessonFieldIndex.Wcid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wcname field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wcname
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaFlectionLessonFieldIndex.Wcname))); }
		}

		/// <summary>Returns a new EntityField2 object for the Formid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Formid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaFlectionLessonFieldIndex.Formid))); }
		}
	}
}
