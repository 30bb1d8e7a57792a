///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Classattribute
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Classattribute entity</summary>
	public class ClassattributeFields
	{
		/// <summary>Returns a new EntityField2 object for the Name field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(ClassattributeFieldIndex.Name))); }
		}
	}
}
