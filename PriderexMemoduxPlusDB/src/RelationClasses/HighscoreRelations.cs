/*
 * Relations factory for Highscore, written in the generated style of the other relation classes
 * (the first commit names it in HighscoreEntity.Relations but lacks the file). A highscore row
 * refers to no other record and no record refers to it, so the class holds no relation property;
 * the two hierarchy methods report that Highscore takes part in no inheritance tree.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Highscore. </summary>
	public class HighscoreRelations
	{
		/// <summary>CTor</summary>
		public HighscoreRelations()
		{
		}

		#region Class Property Declarations

		#region Included code

		#endregion

		#endregion

		/// <summary>Returns the IEntityRelation object representing the relation for the given argument subTypeEntityName, or null if
		/// no relations available for that argument.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		/// <returns>IEntityRelation for the passed in entity name if available, null otherwise</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null, for any name, including null or an empty string.
			return null;
		}

		/// <summary>Returns the IEntityRelation object representing the relation for the Supertype in the type hierarchy.</summary>
		/// <returns>IEntityRelation instance representing the relation with the super type, null if not available</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null, because Highscore has no supertype.
			return null;
		}
	}
}
