///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Classvalue
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Classvalue entity</summary>
	public class ClassvalueFields
	{
		/// <summary>Returns a new EntityField2 object for the Name field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(ClassvalueFieldIndex.Name))); }
		}
	}
}
