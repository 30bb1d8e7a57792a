/*
 * Turns a field identifier into a new LLBLGen IEntityField2 for use in typed queries. Each entity
 * has its own Create overload that takes that entity's field-index enum. The overload fetches the
 * shared field-info provider, maps the enum member to an entity-name and field-name string pair,
 * and wraps the provider's field info in a new EntityField2. The final overload takes the two
 * names directly and skips the mapping. All members are static and the private constructor blocks
 * instances, so the class keeps no state of its own; the provider singleton is the only object the
 * calls share.
 */
using System;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>Factory class to produce the necessary related field objects used to access the fields in a typed query.</summary>
	public class EntityFieldFactory
	{
		/// <summary>Private CTor, no instance needed. </summary>
		private EntityFieldFactory()
		{
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(BookFieldIndex fieldIndex)
		{
			// The provider is fetched again on every call instead of being cached in a field. That
			// keeps the class free of state, and each lookup goes through the single shared
			// provider instance.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			// Starts as null, so any path that does not reach a matching case returns null.
			IEntityField2 toReturn = null;
			// Each case pairs one enum member with the literal names the provider knows the field
			// by. If a member is renamed or added, both the enum and the matching string here must
			// change together.
			switch(fieldIndex)
			{
				case BookFieldIndex.Id:
					// For example, BookFieldIndex.Id resolves the pair "BookEntity" and "Id" and
					// wraps it in a new EntityField2. Each call creates a fresh object, so two
					// callers never receive the same field instance.
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("BookEntity", "Id"));
					break;
				case BookFieldIndex.Seriesid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("BookEntity", "Seriesid"));
					break;
				case BookFieldIndex.Previousbookid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("BookEntity", "Previousbookid"));
					break;
				case BookFieldIndex.Band:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("BookEntity", "Band"));
					break;
				case BookFieldIndex.Title:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("BookEntity", "Title"));
					break;
				case BookFieldIndex.Description:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("BookEntity", "Description"));
					break;
				case BookFieldIndex.Picturename:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("BookEntity", "Picturename"));
					break;
				// An integer cast to BookFieldIndex that matches none of the listed members ends
				// up here. The method then returns null instead of throwing, so callers must check
				// the result before using it in a query.
				default:
					toReturn = null;
					break;
			}
			// The single exit returns either the new field or the null set in the default branch.
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(HighscoreFieldIndex fieldIndex)
		{
			// Follows the same pattern as the book overload, using "HighscoreEntity" as the entity
			// name for every case.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case HighscoreFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Id"));
					break;
				case HighscoreFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Name"));
					break;
				case HighscoreFieldIndex.Lessonstring:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Lessonstring"));
					break;
				case HighscoreFieldIndex.Exercisetype:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Exercisetype"));
					break;
				case HighscoreFieldIndex.Datetime:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Datetime"));
					break;
				case HighscoreFieldIndex.Correctanswers:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Correctanswers"));
					break;
				case HighscoreFieldIndex.Incorrectanswers:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Incorrectanswers"));
					break;
				case HighscoreFieldIndex.Notanswered:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Notanswered"));
					break;
				case HighscoreFieldIndex.Duration:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("HighscoreEntity", "Duration"));
					break;
				// A value that is not a defined member of HighscoreFieldIndex yields null here as
				// well.
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(LessonFieldIndex fieldIndex)
		{
			// Uses the same lookup path, with every field name paired with "LessonEntity".
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case LessonFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Id"));
					break;
				case LessonFieldIndex.Bookid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Bookid"));
					break;
				case LessonFieldIndex.Sequenceid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Sequenceid"));
					break;
				case LessonFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Lessonnumber"));
					break;
				case LessonFieldIndex.Description:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Description"));
					break;
				case LessonFieldIndex.Picturename:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Picturename"));
					break;
				case LessonFieldIndex.Title:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Title"));
					break;
				case LessonFieldIndex.Isadditional:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Isadditional"));
					break;
				case LessonFieldIndex.Lessonnumberstring:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Lessonnumberstring"));
					break;
				case LessonFieldIndex.Changedate:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LessonEntity", "Changedate"));
					break;
				// Falls back to null for any LessonFieldIndex value that is not listed above.
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(MemoboxFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			// Only three fields are mapped for this entity, and none of them is named Id. A
			// MemoboxFieldIndex value other than Userid, Vocableid or Lessonid therefore returns
			// null.
			switch(fieldIndex)
			{
				case MemoboxFieldIndex.Userid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("MemoboxEntity", "Userid"));
					break;
				case MemoboxFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("MemoboxEntity", "Vocableid"));
					break;
				case MemoboxFieldIndex.Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("MemoboxEntity", "Lessonid"));
					break;
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(SelectedlessonFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			// Only two cases exist here, Lessonid and Userid. Any other value falls through to the
			// null default.
			switch(fieldIndex)
			{
				case SelectedlessonFieldIndex.Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SelectedlessonEntity", "Lessonid"));
					break;
				case SelectedlessonFieldIndex.Userid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SelectedlessonEntity", "Userid"));
					break;
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(SeriesFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			// Each series field is looked up under "SeriesEntity". The enum member name and the
			// field-name string are identical in every case.
			switch(fieldIndex)
			{
				case SeriesFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SeriesEntity", "Id"));
					break;
				case SeriesFieldIndex.Title:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SeriesEntity", "Title"));
					break;
				case SeriesFieldIndex.Code:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SeriesEntity", "Code"));
					break;
				case SeriesFieldIndex.Iswork:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SeriesEntity", "Iswork"));
					break;
				case SeriesFieldIndex.Ismultiple:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SeriesEntity", "Ismultiple"));
					break;
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(UsersFieldIndex fieldIndex)
		{
			// Uses the same pattern with "UsersEntity" as the entity name for all nine mapped
			// fields.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case UsersFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Id"));
					break;
				case UsersFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Name"));
					break;
				case UsersFieldIndex.Passwd:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Passwd"));
					break;
				case UsersFieldIndex.Articulation:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Articulation"));
					break;
				case UsersFieldIndex.Talk:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Talk"));
					break;
				case UsersFieldIndex.Sound:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Sound"));
					break;
				case UsersFieldIndex.Volume:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Volume"));
					break;
				case UsersFieldIndex.Translationdirection:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Translationdirection"));
					break;
				case UsersFieldIndex.Scholagrammarshortcut:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("UsersEntity", "Scholagrammarshortcut"));
					break;
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(VocableFieldIndex fieldIndex)
		{
			// Uses the same pattern with "VocableEntity", which has the longest case list in this
			// class.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VocableFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Id"));
					break;
				case VocableFieldIndex.Word:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Word"));
					break;
				case VocableFieldIndex.Wordclassid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Wordclassid"));
					break;
				case VocableFieldIndex.Forms:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Forms"));
					break;
				case VocableFieldIndex.Cave:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Cave"));
					break;
				case VocableFieldIndex.Flectiongroupid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Flectiongroupid"));
					break;
				case VocableFieldIndex.Flectiongroupextid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Flectiongroupextid"));
					break;
				case VocableFieldIndex.Simplex:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Simplex"));
					break;
				case VocableFieldIndex.Simplexid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Simplexid"));
					break;
				case VocableFieldIndex.Classgroupid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Classgroupid"));
					break;
				case VocableFieldIndex.Ton:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Ton"));
					break;
				case VocableFieldIndex.Grammarinvalid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VocableEntity", "Grammarinvalid"));
					break;
				// Any VocableFieldIndex value outside the twelve listed members returns null.
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>General create method, which creates the object based on the entity name and field name specified</summary>
		/// <param name="objectName">Name of the object to produce a IEntityField2 instance for</param>
		/// <param name="fieldName">Name of the field to produce a IEntityField2 instance for</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(string objectName, string fieldName)
		{
			// The string overload does no mapping, so callers can reach any entity and field pair
			// the provider knows without going through an enum.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			// There is no default branch here, so this overload never returns null on its own. An
			// unknown name pair goes straight to GetFieldInfo, and the provider's result for that
			// pair determines what the EntityField2 constructor receives.
			return new EntityField2(fieldInfoProvider.GetFieldInfo(objectName, fieldName));
		}
	}
}
