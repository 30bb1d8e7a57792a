/*
 * Holds one shared field-info provider, which the Memobox deserialization constructor passes to
 * FixupDeserialization.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.HelperClasses 
{
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>
		/// Created once when the type initializes.
		/// </summary>
		private static readonly IFieldInfoProvider _providerInstance = new FieldInfoProviderCore();


		private FieldInfoProviderSingleton()
		{
		}
		
		/// <summary>Gets the IFieldInfoProvider singleton instance</summary>
		public static IFieldInfoProvider GetInstance()
		{
			return FieldInfoProviderSingleton._providerInstance;
		}
	}
}
