///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwMemoboxCount
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwMemoboxCount entity</summary>
	public class VwMemoboxCountFields
	{
		/// <summary>Returns a new EntityField2 object for the Userid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Userid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwMemoboxCountFieldIndex.Userid))); }
		}
	}
}
