///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Formvalue
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Formvalue entity</summary>
	public class FormvalueFields
	{
		/// <summary>Returns a new EntityField2 object for the Name field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(FormvalueFieldIndex.Name))); }
		}

		/// <summary>Returns a new EntityField2 object for the Shortname field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Shortname
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(FormvalueFieldIndex.Shortname))); }
		}
	}
}
