/*
 * Supplies relation descriptors for Series: one 1:n relation to Book over Series.Id =
 * Book.Seriesid, built fresh on every property read. Series takes part in no inheritance
 * hierarchy, so both hierarchy lookups return null.
 */
namespace Priderex.MemoduxPlus.DB.RelationClasses {
	using Priderex.MemoduxPlus.DB;
	using Priderex.MemoduxPlus.DB.FactoryClasses;
	using Priderex.MemoduxPlus.DB.HelperClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>Implements the relations factory for the entity: Series. </summary>
	public class SeriesRelations
	{
		/// <summary>CTor</summary>
		public SeriesRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between SeriesEntity and BookEntity over the 1:n relation they have, using the relation between the fields:
		/// Series.Id - Book.Seriesid</summary>
		public virtual IEntityRelation BookEntityUsingSeriesid
		{
			get	
			{
				IEntityRelation toReturn = new EntityRelation( SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				// Series holds the primary key, so the start entity is the PK side, and the field
				// pair below follows that order, PK field first.
				toReturn.StartEntityIsPkSide=true;
				toReturn.AddEntityFieldPair(EntityFieldFactory.Create(SeriesFieldIndex.Id), EntityFieldFactory.Create(BookFieldIndex.Seriesid));
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SeriesEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", false);
				return toReturn;
			}
		}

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
			// Always null, because Series has no supertype.
			return null;
		}
    }
}
