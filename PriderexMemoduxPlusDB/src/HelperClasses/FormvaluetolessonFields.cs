///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view Formvaluetolesson
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Formvaluetolesson entity</summary>
	public class FormvaluetolessonFields
	{
		/// <summary>Returns a new EntityField2 object for the Seriescode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Seriescode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(FormvaluetolessonFieldIndex.Seriescode))); }
		}
	}
}
