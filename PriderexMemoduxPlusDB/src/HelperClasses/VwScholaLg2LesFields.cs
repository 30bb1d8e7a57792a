///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwScholaLg2Les
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwScholaLg2Les entity</summary>
	public class VwScholaLg2LesFields
	{
		/// <summary>Returns a new EntityField2 object for the Lgid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lgid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Lgid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Title field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Title))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wcid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wcid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Wcid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wcname field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wcname
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Wcname))); }
		}

		/// <summary>Returns a new EntityField2 object for the Seriescode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Seriescode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Seriescode))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonnumber field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonnumber
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Lessonnumber))); }
		}

		/// <summary>Returns a new EntityField2 object for the Isrule field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Isrule
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Isrule))); }
		}

		/// <summary>Returns a new EntityField2 object for the Onlyform field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Onlyform
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaLg2LesFieldIndex.Onlyform))); }
		}
	}
}
