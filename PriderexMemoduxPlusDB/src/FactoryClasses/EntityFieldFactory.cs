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
		
		/// <summary>Creates a new IEntityField2 object of the type which is related to the fieldindex specified</summary>
		/// <param name="fieldIndex">Index of the field object to produce.</param>
		/// <returns>An IEntityField2 instance</returns>
		public static IEntityField2 Create(Cf2LesFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Cf2LesFieldIndex.Completeformid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Cf2LesEntity", "Completeformid"));
					break;
				case Cf2LesFieldIndex.Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Cf2LesEntity", "Lessonid"));
					break;
				case Cf2LesFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Cf2LesEntity", "Lessonnumber"));
					break;
				case Cf2LesFieldIndex.SeriescodeUpper:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Cf2LesEntity", "SeriescodeUpper"));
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
		public static IEntityField2 Create(ClassattributeFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case ClassattributeFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassattributeEntity", "Id"));
					break;
				case ClassattributeFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassattributeEntity", "Name"));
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
		public static IEntityField2 Create(ClassgroupFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case ClassgroupFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassgroupEntity", "Id"));
					break;
				case ClassgroupFieldIndex.Code:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassgroupEntity", "Code"));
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
		public static IEntityField2 Create(ClassvalueFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case ClassvalueFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassvalueEntity", "Id"));
					break;
				case ClassvalueFieldIndex.Attributeid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassvalueEntity", "Attributeid"));
					break;
				case ClassvalueFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassvalueEntity", "Name"));
					break;
				case ClassvalueFieldIndex.Shortname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ClassvalueEntity", "Shortname"));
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
		public static IEntityField2 Create(CompleteformFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case CompleteformFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CompleteformEntity", "Id"));
					break;
				case CompleteformFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CompleteformEntity", "Vocableid"));
					break;
				case CompleteformFieldIndex.Wordclassid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CompleteformEntity", "Wordclassid"));
					break;
				case CompleteformFieldIndex.Formid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CompleteformEntity", "Formid"));
					break;
				case CompleteformFieldIndex.Word:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CompleteformEntity", "Word"));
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
		public static IEntityField2 Create(CountercouplesbothFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case CountercouplesbothFieldIndex.Exercisetype:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CountercouplesbothEntity", "Exercisetype"));
					break;
				case CountercouplesbothFieldIndex.Valuea:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CountercouplesbothEntity", "Valuea"));
					break;
				case CountercouplesbothFieldIndex.Valueb:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CountercouplesbothEntity", "Valueb"));
					break;
				case CountercouplesbothFieldIndex.Isboth:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("CountercouplesbothEntity", "Isboth"));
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
		public static IEntityField2 Create(Cv2CgFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Cv2CgFieldIndex.Classvalueid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Cv2CgEntity", "Classvalueid"));
					break;
				case Cv2CgFieldIndex.Classgroupid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Cv2CgEntity", "Classgroupid"));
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
		public static IEntityField2 Create(ForeignwordFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case ForeignwordFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ForeignwordEntity", "Id"));
					break;
				case ForeignwordFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ForeignwordEntity", "Vocableid"));
					break;
				case ForeignwordFieldIndex.Languageid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ForeignwordEntity", "Languageid"));
					break;
				case ForeignwordFieldIndex.Word:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ForeignwordEntity", "Word"));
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
		public static IEntityField2 Create(FormFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case FormFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormEntity", "Id"));
					break;
				case FormFieldIndex.Code:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormEntity", "Code"));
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
		public static IEntityField2 Create(FormattributeFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case FormattributeFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormattributeEntity", "Id"));
					break;
				case FormattributeFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormattributeEntity", "Name"));
					break;
				case FormattributeFieldIndex.Sortnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormattributeEntity", "Sortnumber"));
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
		public static IEntityField2 Create(FormattributelessonFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case FormattributelessonFieldIndex.Seriesid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormattributelessonEntity", "Seriesid"));
					break;
				case FormattributelessonFieldIndex.Wordclassid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormattributelessonEntity", "Wordclassid"));
					break;
				case FormattributelessonFieldIndex.Attributeid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormattributelessonEntity", "Attributeid"));
					break;
				case FormattributelessonFieldIndex.Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormattributelessonEntity", "Lessonid"));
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
		public static IEntityField2 Create(FormvalueFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case FormvalueFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvalueEntity", "Id"));
					break;
				case FormvalueFieldIndex.Formattributeid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvalueEntity", "Formattributeid"));
					break;
				case FormvalueFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvalueEntity", "Name"));
					break;
				case FormvalueFieldIndex.Shortname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvalueEntity", "Shortname"));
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
		public static IEntityField2 Create(FormvaluetolessonFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case FormvaluetolessonFieldIndex.Seriescode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvaluetolessonEntity", "Seriescode"));
					break;
				case FormvaluetolessonFieldIndex.Wordclassname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvaluetolessonEntity", "Wordclassname"));
					break;
				case FormvaluetolessonFieldIndex.Attributename:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvaluetolessonEntity", "Attributename"));
					break;
				case FormvaluetolessonFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvaluetolessonEntity", "Lessonnumber"));
					break;
				case FormvaluetolessonFieldIndex.Fvshortname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("FormvaluetolessonEntity", "Fvshortname"));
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
		public static IEntityField2 Create(Fv2FormFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Fv2FormFieldIndex.Formid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Fv2FormEntity", "Formid"));
					break;
				case Fv2FormFieldIndex.Formvalueid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Fv2FormEntity", "Formvalueid"));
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
		public static IEntityField2 Create(GermanwordFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case GermanwordFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("GermanwordEntity", "Id"));
					break;
				case GermanwordFieldIndex.Word:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("GermanwordEntity", "Word"));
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
		public static IEntityField2 Create(Gr2Les2CvFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Gr2Les2CvFieldIndex.Classvalueid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Gr2Les2CvEntity", "Classvalueid"));
					break;
				case Gr2Les2CvFieldIndex.Grammar2Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Gr2Les2CvEntity", "Grammar2Lessonid"));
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
		public static IEntityField2 Create(Grammar2LessonFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Grammar2LessonFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Grammar2LessonEntity", "Id"));
					break;
				case Grammar2LessonFieldIndex.Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Grammar2LessonEntity", "Lessonid"));
					break;
				case Grammar2LessonFieldIndex.Wordclassid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Grammar2LessonEntity", "Wordclassid"));
					break;
				case Grammar2LessonFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Grammar2LessonEntity", "Vocableid"));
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
		public static IEntityField2 Create(Jun2TransFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Jun2TransFieldIndex.Junkturid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Jun2TransEntity", "Junkturid"));
					break;
				case Jun2TransFieldIndex.Translationid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Jun2TransEntity", "Translationid"));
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
		public static IEntityField2 Create(JunkturFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case JunkturFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("JunkturEntity", "Id"));
					break;
				case JunkturFieldIndex.Latintext:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("JunkturEntity", "Latintext"));
					break;
				case JunkturFieldIndex.Translationtext:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("JunkturEntity", "Translationtext"));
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
		public static IEntityField2 Create(LanguageFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case LanguageFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LanguageEntity", "Id"));
					break;
				case LanguageFieldIndex.Code:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("LanguageEntity", "Code"));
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
		public static IEntityField2 Create(Pre2VocFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Pre2VocFieldIndex.Prefixid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Pre2VocEntity", "Prefixid"));
					break;
				case Pre2VocFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Pre2VocEntity", "Vocableid"));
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
		public static IEntityField2 Create(PrefixFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case PrefixFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("PrefixEntity", "Id"));
					break;
				case PrefixFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("PrefixEntity", "Name"));
					break;
				case PrefixFieldIndex.Parentid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("PrefixEntity", "Parentid"));
					break;
				case PrefixFieldIndex.Translation:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("PrefixEntity", "Translation"));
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
		public static IEntityField2 Create(ScopeFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case ScopeFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ScopeEntity", "Id"));
					break;
				case ScopeFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ScopeEntity", "Name"));
					break;
				case ScopeFieldIndex.Description:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ScopeEntity", "Description"));
					break;
				case ScopeFieldIndex.Types:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("ScopeEntity", "Types"));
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
		public static IEntityField2 Create(Scope2VocFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Scope2VocFieldIndex.Scopeid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Scope2VocEntity", "Scopeid"));
					break;
				case Scope2VocFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Scope2VocEntity", "Vocableid"));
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
		public static IEntityField2 Create(SenseFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case SenseFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SenseEntity", "Id"));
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
		public static IEntityField2 Create(Sense2WordFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Sense2WordFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Sense2WordEntity", "Id"));
					break;
				case Sense2WordFieldIndex.Senseid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Sense2WordEntity", "Senseid"));
					break;
				case Sense2WordFieldIndex.Germanwordid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Sense2WordEntity", "Germanwordid"));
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
		public static IEntityField2 Create(SequencesFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case SequencesFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SequencesEntity", "Id"));
					break;
				case SequencesFieldIndex.Title:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SequencesEntity", "Title"));
					break;
				case SequencesFieldIndex.Colour:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SequencesEntity", "Colour"));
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
		public static IEntityField2 Create(Series2Sense2WordFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Series2Sense2WordFieldIndex.Seriesid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Series2Sense2WordEntity", "Seriesid"));
					break;
				case Series2Sense2WordFieldIndex.Sense2Wordid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Series2Sense2WordEntity", "Sense2Wordid"));
					break;
				case Series2Sense2WordFieldIndex.Translationid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Series2Sense2WordEntity", "Translationid"));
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
		public static IEntityField2 Create(Suf2VocFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Suf2VocFieldIndex.Suffixid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Suf2VocEntity", "Suffixid"));
					break;
				case Suf2VocFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Suf2VocEntity", "Vocableid"));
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
		public static IEntityField2 Create(SuffixFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case SuffixFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SuffixEntity", "Id"));
					break;
				case SuffixFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SuffixEntity", "Name"));
					break;
				case SuffixFieldIndex.Parentid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SuffixEntity", "Parentid"));
					break;
				case SuffixFieldIndex.Translation:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("SuffixEntity", "Translation"));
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
		public static IEntityField2 Create(Trans2LesFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Trans2LesFieldIndex.Translationid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Trans2LesEntity", "Translationid"));
					break;
				case Trans2LesFieldIndex.Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Trans2LesEntity", "Lessonid"));
					break;
				case Trans2LesFieldIndex.Seriesid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Trans2LesEntity", "Seriesid"));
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
		public static IEntityField2 Create(TranslationFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case TranslationFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("TranslationEntity", "Id"));
					break;
				case TranslationFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("TranslationEntity", "Vocableid"));
					break;
				case TranslationFieldIndex.Senseid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("TranslationEntity", "Senseid"));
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
		public static IEntityField2 Create(VwArenaFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwArenaFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaEntity", "Vocableid"));
					break;
				case VwArenaFieldIndex.Word:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaEntity", "Word"));
					break;
				case VwArenaFieldIndex.Seriescode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaEntity", "Seriescode"));
					break;
				case VwArenaFieldIndex.Wcshort:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaEntity", "Wcshort"));
					break;
				case VwArenaFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaEntity", "Lessonnumber"));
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
		public static IEntityField2 Create(VwArenaCoinFlectionFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwArenaCoinFlectionFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Vocableid"));
					break;
				case VwArenaCoinFlectionFieldIndex.Seriescode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Seriescode"));
					break;
				case VwArenaCoinFlectionFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Lessonnumber"));
					break;
				case VwArenaCoinFlectionFieldIndex.Wcname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Wcname"));
					break;
				case VwArenaCoinFlectionFieldIndex.Wcid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Wcid"));
					break;
				case VwArenaCoinFlectionFieldIndex.Formid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Formid"));
					break;
				case VwArenaCoinFlectionFieldIndex.Formcode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Formcode"));
					break;
				case VwArenaCoinFlectionFieldIndex.Flection:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaCoinFlectionEntity", "Flection"));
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
		public static IEntityField2 Create(VwArenaGwFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwArenaGwFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaGwEntity", "Vocableid"));
					break;
				case VwArenaGwFieldIndex.Word:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaGwEntity", "Word"));
					break;
				case VwArenaGwFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaGwEntity", "Lessonnumber"));
					break;
				case VwArenaGwFieldIndex.Lessonid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaGwEntity", "Lessonid"));
					break;
				case VwArenaGwFieldIndex.Seriescode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwArenaGwEntity", "Seriescode"));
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
		public static IEntityField2 Create(VwCg2LgFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwCg2LgFieldIndex.Cgid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwCg2LgEntity", "Cgid"));
					break;
				case VwCg2LgFieldIndex.Cgcode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwCg2LgEntity", "Cgcode"));
					break;
				case VwCg2LgFieldIndex.Lgid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwCg2LgEntity", "Lgid"));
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
		public static IEntityField2 Create(VwMemoboxCountFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwMemoboxCountFieldIndex.Userid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwMemoboxCountEntity", "Userid"));
					break;
				case VwMemoboxCountFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwMemoboxCountEntity", "Vocableid"));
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
		public static IEntityField2 Create(VwScholaFlectionLessonFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwScholaFlectionLessonFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Vocableid"));
					break;
				case VwScholaFlectionLessonFieldIndex.Wcid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Wcid"));
					break;
				case VwScholaFlectionLessonFieldIndex.Formid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Formid"));
					break;
				case VwScholaFlectionLessonFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Lessonnumber"));
					break;
				case VwScholaFlectionLessonFieldIndex.Wcname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Wcname"));
					break;
				case VwScholaFlectionLessonFieldIndex.Seriescode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Seriescode"));
					break;
				case VwScholaFlectionLessonFieldIndex.Formcode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Formcode"));
					break;
				case VwScholaFlectionLessonFieldIndex.Flection:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Flection"));
					break;
				case VwScholaFlectionLessonFieldIndex.Sortcolumn:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Sortcolumn"));
					break;
				case VwScholaFlectionLessonFieldIndex.Sortrow:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Sortrow"));
					break;
				case VwScholaFlectionLessonFieldIndex.Sortpage:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Sortpage"));
					break;
				case VwScholaFlectionLessonFieldIndex.Sortfolder:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Sortfolder"));
					break;
				case VwScholaFlectionLessonFieldIndex.Extline:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Extline"));
					break;
				case VwScholaFlectionLessonFieldIndex.Nebenform:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFlectionLessonEntity", "Nebenform"));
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
		public static IEntityField2 Create(VwScholaFormvalueSortFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwScholaFormvalueSortFieldIndex.Formid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFormvalueSortEntity", "Formid"));
					break;
				case VwScholaFormvalueSortFieldIndex.Attributeid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFormvalueSortEntity", "Attributeid"));
					break;
				case VwScholaFormvalueSortFieldIndex.Fvshortname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaFormvalueSortEntity", "Fvshortname"));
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
		public static IEntityField2 Create(VwScholaLg2LesFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwScholaLg2LesFieldIndex.Lgid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Lgid"));
					break;
				case VwScholaLg2LesFieldIndex.Title:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Title"));
					break;
				case VwScholaLg2LesFieldIndex.Wcid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Wcid"));
					break;
				case VwScholaLg2LesFieldIndex.Wcname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Wcname"));
					break;
				case VwScholaLg2LesFieldIndex.Seriescode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Seriescode"));
					break;
				case VwScholaLg2LesFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Lessonnumber"));
					break;
				case VwScholaLg2LesFieldIndex.Isrule:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Isrule"));
					break;
				case VwScholaLg2LesFieldIndex.Onlyform:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwScholaLg2LesEntity", "Onlyform"));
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
		public static IEntityField2 Create(VwVocableFlectionFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwVocableFlectionFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwVocableFlectionEntity", "Vocableid"));
					break;
				case VwVocableFlectionFieldIndex.Lessonnumber:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwVocableFlectionEntity", "Lessonnumber"));
					break;
				case VwVocableFlectionFieldIndex.Wcid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwVocableFlectionEntity", "Wcid"));
					break;
				case VwVocableFlectionFieldIndex.Formid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwVocableFlectionEntity", "Formid"));
					break;
				case VwVocableFlectionFieldIndex.Seriescode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwVocableFlectionEntity", "Seriescode"));
					break;
				case VwVocableFlectionFieldIndex.Flection:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwVocableFlectionEntity", "Flection"));
					break;
				case VwVocableFlectionFieldIndex.Formcode:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwVocableFlectionEntity", "Formcode"));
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
		public static IEntityField2 Create(VwWordclassFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case VwWordclassFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwWordclassEntity", "Vocableid"));
					break;
				case VwWordclassFieldIndex.Wc:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("VwWordclassEntity", "Wc"));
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
		public static IEntityField2 Create(Wf2VocFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Wf2VocFieldIndex.Wordfamilyid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Wf2VocEntity", "Wordfamilyid"));
					break;
				case Wf2VocFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Wf2VocEntity", "Vocableid"));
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
		public static IEntityField2 Create(Wk2VocFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case Wk2VocFieldIndex.Wordkindid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Wk2VocEntity", "Wordkindid"));
					break;
				case Wk2VocFieldIndex.Vocableid:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("Wk2VocEntity", "Vocableid"));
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
		public static IEntityField2 Create(WordclassFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case WordclassFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("WordclassEntity", "Id"));
					break;
				case WordclassFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("WordclassEntity", "Name"));
					break;
				case WordclassFieldIndex.Shortname:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("WordclassEntity", "Shortname"));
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
		public static IEntityField2 Create(WordfamilyFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case WordfamilyFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("WordfamilyEntity", "Id"));
					break;
				case WordfamilyFieldIndex.Name:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("WordfamilyEntity", "Name"));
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
		public static IEntityField2 Create(WordkindFieldIndex fieldIndex)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();

			IEntityField2 toReturn = null;
			switch(fieldIndex)
			{
				case WordkindFieldIndex.Id:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("WordkindEntity", "Id"));
					break;
				case WordkindFieldIndex.Description:
					toReturn = new EntityField2(fieldInfoProvider.GetFieldInfo("WordkindEntity", "Description"));
					break;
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
