/*
 * Builds the join descriptions that the LLBLGen runtime uses to go from a memobox entry to its
 * user, lesson and word. Each property creates a many-to-one relation from a Memobox foreign-key
 * field to the other entity's Id. It pairs the fields through EntityFieldFactory and takes
 * inheritance data from the shared InheritanceInfoProviderSingleton. The three getters follow the
 * same steps and differ only in target entity and field indices, while the two hierarchy methods
 * report that Memobox has neither subtypes nor a supertype.
 */
namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Memobox.</summary>
	public class MemoboxRelations
	{
		/// <summary>CTor</summary>
		public MemoboxRelations()
		{
		}
		/// <summary>Returns a new IEntityRelation object, between MemoboxEntity and UsersEntity over the m:1 relation they have, using the relation between the fields:
		/// Memobox.Userid - Users.Id</summary>
		/// <returns></returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation UsersEntityUsingUserid 
		{
			// A new relation is built on every read, so changes a caller makes to the returned
			// object never reach later reads.
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// Memobox is the many side that holds the foreign key, so the start entity is not
				// the primary-key side.
				relation.StartEntityIsPkSide = false;
				// The primary-key field is passed first and the foreign-key field second; a
				// Memobox row whose Userid is 7 joins the Users row whose Id is 7.
				relation.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.UsersFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.MemoboxFieldIndex.Userid));
				relation.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UsersEntity", false);
				// The primary-key side is looked up with false and the Memobox side with true, the
				// same pattern used by the other two relations.
				relation.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MemoboxEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MemoboxEntity and LessonEntity over the m:1 relation they have, using the relation between the fields:
		/// Memobox.Lessonid - Lesson.Id</summary>
		/// <returns></returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation LessonEntityUsingLessonid 
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				// Same steps as the Users relation, with Lesson.Id as the primary-key field and
				// Memobox.Lessonid as the foreign key.
				relation.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.LessonFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.MemoboxFieldIndex.Lessonid));
				relation.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", false);
				relation.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MemoboxEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MemoboxEntity and VocableEntity over the m:1 relation they have, using the relation between the fields:
		/// Memobox.Vocableid - Vocable.Id</summary>
		/// <returns></returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation VocableEntityUsingVocableid 
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				// An entry with Vocableid 12 joins the Vocable row whose Id is 12.
				relation.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.VocableFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.MemoboxFieldIndex.Vocableid));
				relation.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("VocableEntity", false);
				relation.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MemoboxEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object for a relationship where the passed in entityName is the subtype. Returns null if there is no relationship defined where
		/// the passed in entityname is a subtype.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		/// <returns>IEntityRelation instance or null if there is no subtype relationship for the passed in subtype entityname</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Returns null for every name, including null or empty ones, since no subtype relation
			// is defined for Memobox.
			return null;
		}

		/// <summary>Returns a new IEntityRelation object for the relationship with the supertype.</summary>
		/// <returns>IEntityRelation instance or null if there is no supertype for this hierarchy.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// Always null, so a caller gets no supertype join to add for Memobox.
			return null;
		}
	}
}
