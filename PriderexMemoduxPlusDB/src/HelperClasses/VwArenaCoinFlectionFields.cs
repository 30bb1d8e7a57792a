///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwArenaCoinFlection
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwArenaCoinFlection entity</summary>
	public class VwArenaCoinFlectionFields
	{
		/// <summary>Returns a new EntityField2 object for the Lessonnumber field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonnumber
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaCoinFlectionFieldIndex.Lessonnumber))); }
		}

		/// <summary>Returns a new EntityField2 object for the Seriescode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Seriescode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaCoinFlectionFieldIndex.Seriescode))); }
		}

		/// <summary>Returns a new EntityField2 object for the Vocableid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Vocableid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaCoinFlectionFieldIndex.Vocableid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wcname field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wcname
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaCoinFlectionFieldIndex.Wcname))); }
		}
	}
}
