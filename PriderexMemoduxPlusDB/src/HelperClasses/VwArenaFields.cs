///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwArena
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwArena entity</summary>
	public class VwArenaFields
	{
		/// <summary>Returns a new EntityField2 object for the Seriescode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Seriescode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaFieldIndex.Seriescode))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wcshort field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wcshort
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaFieldIndex.Wcshort))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonnumber field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonnumber
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwArenaFieldIndex.Lessonnumber))); }
		}
	}
}
