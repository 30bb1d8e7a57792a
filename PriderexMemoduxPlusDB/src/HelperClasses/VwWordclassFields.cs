///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwWordclass
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwWordclass entity</summary>
	public class VwWordclassFields
	{
		/// <summary>Returns a new EntityField2 object for the Wc field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wc
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwWordclassFieldIndex.Wc))); }
		}
	}
}
