///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwScholaFormvalueSort
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwScholaFormvalueSort entity</summary>
	public class VwScholaFormvalueSortFields
	{
		/// <summary>Returns a new EntityField2 object for the Formid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Formid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwScholaFormvalueSortFieldIndex.Formid))); }
		}
	}
}
