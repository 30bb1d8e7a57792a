///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwArenaGw
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwArenaGw entity</summary>
	public class VwArenaGwFields
	{
		/// <summary>Returns a new EntityField2 object for the Lessonnumber field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonnumber
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaGwFieldIndex.Lessonnumber))); }
		}

		/// <summary>Returns a new EntityField2 object for the Seriescode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Seriescode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaGwFieldIndex.Seriescode))); }
		}

		/// <summary>Returns a new EntityField2 object for the Vocableid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Vocableid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaGwFieldIndex.Vocableid))); }
		}
	}
}
