/*
 * Describes how a lesson record links to others for the mapping library. Two relations are
 * one-to-many, where Memobox and Selectedlesson rows refer to a lesson through Lessonid. One is
 * many-to-one, where the lesson refers to its book through Bookid. Every getter builds a new
 * EntityRelation, adds one field pair with the primary-key field first, and looks up inheritance
 * data in the shared provider by entity name. Neither hierarchy method finds a related type,
 * because lessons are in no inheritance tree.
 */
namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Lesson. </summary>
	public partial class LessonRelations 
	{
		/// <summary>CTor</summary>
		public LessonRelations()
		{
		}

		/// <summary>Gets the EntityRelation instance which represents the 1:n relation from the 'Lesson' entity to the 'Memobox' entity</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MemoboxEntityUsingLessonid
		{
			get
			{
				// A fresh object is built on each read, so changes made by one caller stay with
				// that caller.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = 
					new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				toReturn.StartEntityIsPkSide  = true;
				// Lesson.Id is the key side and Memobox.Lessonid refers to it; one lesson can have
				// many card box entries.
				toReturn.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(MemoboxFieldIndex.Lessonid));
				// True marks Lesson as the start entity; the Memobox side below gets false.
				toReturn.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", true);
				toReturn.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MemoboxEntity", false);

				return toReturn;
			}
		}

		/// <summary>Gets the EntityRelation instance which represents the 1:n relation from the 'Lesson' entity to the 'Selectedlesson' entity</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation SelectedlessonEntityUsingLessonid
		{
			get
			{
				// Built the same way as the card box relation, but the referencing side is
				// Selectedlesson.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = 
					new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
				toReturn.StartEntityIsPkSide  = true;
				// Lesson.Id is paired with Selectedlesson.Lessonid, key side first.
				toReturn.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SelectedlessonFieldIndex.Lessonid));
				toReturn.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", true);
				toReturn.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SelectedlessonEntity", false);

				return toReturn;
			}
		}

		/// <summary>Gets the EntityRelation instance which represents the n:1 relation from the 'Lesson' entity to the 'Book' entity</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation BookEntityUsingBookid
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = 
					new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
				// False because the start entity, Lesson, holds the foreign key Bookid rather than
				// the primary key.
				toReturn.StartEntityIsPkSide  = false;
				// The key-side field still comes first even though the relation starts at the
				// lesson: Book.Id is paired with Lesson.Bookid.
				toReturn.AddEntityFieldPair(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Id), Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Bookid));
				// The flags are swapped compared with the one-to-many relations above. Book, the
				// key side, gets false because it is not the start entity, and Lesson on the
				// foreign-key side gets true.
				toReturn.InheritanceInfoPkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", false);
				toReturn.InheritanceInfoFkSideEntity = Priderex.MemoduxPlus.DB.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", true);

				return toReturn;
			}
		}
		
		/// <summary>Gets the EntityRelation object which represents a subType relation based on the subTypeEntityName passed in</summary>
		/// <param name="subTypeEntityName">The name of the entity which represents the subType of the supertype in this inheritance relation</param>
		/// <returns>Always null, this entity has no subtypes</returns>		
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Returns null for every name passed in, including null.
			return null;
		}
		
		/// <summary>Gets the EntityRelation object which represents the relation with the supertype for this subtype</summary>
		/// <returns>Always null, this entity has no supertype</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// Null means a lesson fetch never adds a join to a parent type.
			return null;
		}
	}
}
