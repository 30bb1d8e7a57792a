/*
 * Typed collection of PrefixEntity objects, the CollectionClasses type the program names
 * (generated style; the first commit lacks it): a thin class over HelperClasses.EntityCollection,
 * built with the entity's factory. Fetching comes from the runtime's collection base class.
 */
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of PrefixEntity objects. </summary>
	public partial class PrefixCollection : EntityCollection<PrefixEntity>
	{
		/// <summary> CTor</summary>
		public PrefixCollection() : base(new PrefixEntityFactory())
		{
		}
	}
}
