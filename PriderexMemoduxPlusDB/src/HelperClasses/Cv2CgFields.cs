///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the entity Cv2Cg
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Cv2Cg entity</summary>
	public class Cv2CgFields
	{
		/// <summary>Returns a new EntityField2 object for the Classvalueid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Classvalueid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Cv2CgFieldIndex.Classvalueid))); }
		}
	}
}
