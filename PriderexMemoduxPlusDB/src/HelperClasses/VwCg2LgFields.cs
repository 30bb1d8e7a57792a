///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses' for the view VwCg2Lg
/// (generated style; the first commit lacks it): the fields the program filters, sorts or groups on.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for VwCg2Lg entity</summary>
	public class VwCg2LgFields
	{
		/// <summary>Returns a new EntityField2 object for the Cgid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Cgid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwCg2LgFieldIndex.Cgid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Cgcode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Cgcode
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwCg2LgFieldIndex.Cgcode))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lgid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lgid
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VwCg2LgFieldIndex.Lgid))); }
		}
	}
}
