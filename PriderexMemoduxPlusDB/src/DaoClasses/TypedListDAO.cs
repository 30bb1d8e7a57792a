/*
 * DAO class for dynamic lists of the generated SelfServicing layer (the first commit lacks it):
 * GetMultiAsDataTable comes from the runtime's DaoBase.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.DaoClasses
{
	/// <summary>General DAO class for the fetching of dynamic lists (typed views filled by ResultsetFields).</summary>
	public partial class TypedListDAO : DaoBase
	{
	}
}
