/*
 * Builds the relation descriptors the framework uses to join Book with other entities. These are:
 * the self-relation over Book.Previousbookid, Book to Lesson by Lesson.Bookid, and Book to Series
 * by Book.Seriesid. Each property creates a fresh EntityRelation on every read, pairs the
 * primary-key field with the foreign-key field, and takes inheritance info for both ends from the
 * shared provider. The Id–Previousbookid pair appears twice: once from the key side as 1:n, and
 * once from the referring side as m:1.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Book. </summary>
	public class BookRelations
	{
		/// <summary>CTor</summary>
		public BookRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between BookEntity and BookEntity over the 1:n relation they have, using the relation between the fields: Book.Id - Book.Previousbookid</summary>
		public virtual IEntityRelation BookEntityUsingPreviousbookid
		{
			get
			{
				// One-to-many starting at the referenced book. Example: book 7 reaches every book
				// whose Previousbookid is 7.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(BookFieldIndex.Id), EntityFieldFactory.Create(BookFieldIndex.Previousbookid));
				// The flag passed as true goes with the start entity, which here is the key side.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", false);
				return relation;
			}
		}
		/// <summary>Returns a new IEntityRelation object, between BookEntity and LessonEntity over the 1:n relation they have, using the relation between the fields: Book.Id - Lesson.Bookid</summary>
		public virtual IEntityRelation LessonEntityUsingBookid
		{
			get
			{
				// Starts at a book. Each lesson whose Bookid equals that book's Id is on the many
				// side.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(BookFieldIndex.Id), EntityFieldFactory.Create(LessonFieldIndex.Bookid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", false);
				return relation;
			}
		}

		#region Included code

		#endregion

		#endregion
		
		/// <summary>Returns a new IEntityRelation object, between BookEntity and BookEntity over the m:1 relation they have, using the relation between the fields:
		/// Book.Id - Book.Previousbookid </summary>
		public virtual IEntityRelation BookEntityUsingIdPreviousbookid
		{
			get
			{
				// Same field pair as BookEntityUsingPreviousbookid, but starting from the
				// referring book: a book with Previousbookid 7 reaches book 7. The start is now
				// the foreign-key side, so StartEntityIsPkSide is false and the true flag moves to
				// the FK inheritance info.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(BookFieldIndex.Id), EntityFieldFactory.Create(BookFieldIndex.Previousbookid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between BookEntity and SeriesEntity over the m:1 relation they have, using the relation between the fields:
		/// Series.Id - Book.Seriesid </summary>
		public virtual IEntityRelation SeriesEntityUsingSeriesid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				// In every pair, the key field is added first and the foreign-key field second,
				// whichever direction the relation runs.
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SeriesFieldIndex.Id), EntityFieldFactory.Create(BookFieldIndex.Seriesid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SeriesEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("BookEntity", true);
				return relation;
			}
		}

		/// <summary>Gets the InheritanceInfoProvider singleton and examines which subtype-relation is related to the entityname passed in. It then returns the relation details of
		/// that subtype-relation. If the passed in entityname is empty or null, it will return the relation details of the relation between the current entity and its
		/// supertype, if the current entity is a subtype. If the entityname is invalid, null is returned. </summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null, for any name, including null or empty.
			return null;
		}

		/// <summary>Gets the InheritanceInfoProvider singleton and returns the relation details of the relation between the current entity and its supertype, if the current entity is
		/// a subtype, otherwise null</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null.
			return null;
		}
	}
}
