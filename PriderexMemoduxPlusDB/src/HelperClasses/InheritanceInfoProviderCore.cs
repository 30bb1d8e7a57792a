/*
 * Supplies the framework with inheritance and field information for the model's entities.
 * Construction fills the hierarchy store once, and field lookups by entity name are passed on to
 * EntityFieldsFactory.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;

namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>InheritanceInfoProvider: this class provides 1) the mapping between entityname - fields stored inside the InheritanceInfoProvider
	/// 2) the relation structure of an hierarchy provided with this provider.
	/// </summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		#region Constructor
		/// <summary>CTor, initialization</summary>
		internal InheritanceInfoProviderCore()
			: base()
		{
			// Runs during construction, so the hierarchy store is filled before the singleton
			// hands this instance to any caller.
			Init();
		}
		#endregion
		
		/// <summary>Method which initializes the provider core with the information of the hierarchies in this model</summary>
		private void Init()
		{
			// Fills the store kept by the base provider; GetInheritanceInfo calls in the relation
			// classes read from it.
			this.BuildHierarchyInfoStore();
		}

		#region InheritanceHierarchies-related  
		/// <summary>Prefetches information related to the passed in entityname and its hierarchy, like how it is part of an inheritance hierarchy.</summary>
		/// <param name="entityName">Name of entity for which is checked if it is part of an hierarchy.</param>
		/// <returns>Array with IEntityFieldCore objects, if partof an hierarchy, containing the fields of this entity, otherwise empty array</returns>
		public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// Builds a new set of fields for the named entity through EntityFieldsFactory. For
			// example, "BookEntity" yields Book's fields.
			return EntityFieldsFactory.CreateFields(entityName);
		}
		#endregion
	}
}
