///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Classgroup
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Classgroup entity</summary>
	public class ClassgroupFields
	{
		/// <summary>Returns a new EntityField2 object for the Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(ClassgroupFieldIndex.Id))); }
		}
	}
}
