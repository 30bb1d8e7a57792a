/*
 * Builds the relation descriptions the mapping library uses to go from a user record to the
 * records that point back at it through their Userid column: its card box entries (Memobox) and
 * its selected lessons. Each getter creates a new EntityRelation, pairs the user's Id field with
 * the other entity's Userid field, and attaches inheritance data looked up by entity name in the
 * shared provider. The two hierarchy methods report that users take part in no inheritance tree.
 */
namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Users. </summary>
	public class UsersRelations
	{
		/// <summary>CTor</summary>
		public UsersRelations()
		{
		}

		/// <summary>Gets the EntityRelation instance which represents the 1:n relation from the 'Users' entity to the 'Selectedlesson' entity</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation SelectedlessonEntityUsingUserid
		{
			get
			{
				// A new relation object is built on every read, so a caller that changes the
				// returned relation does not affect what the next caller gets.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = 
					new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				toReturn.StartEntityIsPkSide  = true;
				// The pair is given primary-key field first, then foreign-key field: Users.Id is
				// matched with Selectedlesson.Userid.
				toReturn.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SelectedlessonFieldIndex.Userid));
				toReturn.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UsersEntity", true);
				toReturn.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SelectedlessonEntity", false);

				return toReturn;
			}
		}

		/// <summary>Gets the EntityRelation instance which represents the 1:n relation from the 'Users' entity to the 'Memobox' entity</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MemoboxEntityUsingUserid
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = 
					new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				toReturn.StartEntityIsPkSide  = true;
				// Same shape as the selected-lesson relation: Users.Id is on the key side and
				// Memobox.Userid refers to it.
				toReturn.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(MemoboxFieldIndex.Userid));
				toReturn.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UsersEntity", true);
				toReturn.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MemoboxEntity", false);

				return toReturn;
			}
		}
		
		/// <summary>Gets the EntityRelation object which represents a subType relation based on the subTypeEntityName passed in</summary>
		/// <param name="subTypeEntityName">The name of the entity which represents the subType of the supertype in this inheritance relation</param>
		/// <returns>Always null, this entity has no subtypes</returns>		
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Returns null for any name, including null or an empty string, so no subtype relation
			// is ever found.
			return null;
		}
		
		/// <summary>Gets the EntityRelation object which represents the relation with the supertype for this subtype</summary>
		/// <returns>Always null, this entity has no supertype</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// Null tells callers there is no parent type to join when users are fetched.
			return null;
		}
	}
}
