/*
 * Holds the one IInheritanceInfoProvider that the relation classes use. It is created in the
 * static constructor and handed out by GetInstance.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Singleton implementation which provides a singleton instance of the InheritanceInfoProvider implementation.</summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		/// <summary>
		/// Readonly and set only in the static constructor, which the CLR runs once before first
		/// access, so every caller gets the same provider.
		/// </summary>
		static readonly IInheritanceInfoProvider _providerInstance;

		/// <summary>A private constructor is defined so that an instance of this class can't be instantiated with the new() constructor</summary>
		private InheritanceInfoProviderSingleton()
		{
		}
				
		/// <summary> CCtor</summary>
		static InheritanceInfoProviderSingleton()
		{
			_providerInstance = new InheritanceInfoProviderCore();
		}

		
		/// <summary>Gets a singleton instance of InheritanceInfoProviderCore.<br/>
		/// Remark: ThreadSafe. </summary>
		public static IInheritanceInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}
}
