///<summary>
/// The FieldInfoProviderCore class is responsible for initializing all EntityField2 objects which are commonly used, e.g. by the ORMSupportClasses and the ORM context classes. 
///<br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
using System;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field Information Provider Core initialization class.</summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal FieldInfoProviderCore()
		{
			// Calling Init from the constructor means an instance already holds every entity's
			// field registrations when construction returns, so no caller sees a provider with
			// only some entities registered.
			Init();
		}
		
		
		/// <summary>Initializes all EntityField objects.</summary>
		private void Init()
		{
			// The 8 tells the base class how many entities to expect and matches the eight Init
			// calls below; adding or removing an entity means changing this count together with
			// the calls.
			this.InitClass(8);
			// Each Init method registers one entity's fields and none reads another's results, so
			// their order among themselves does not matter, but all of them must run before the
			// index objects are built.
			InitBookEntityInfos();
			InitHighscoreEntityInfos();
			InitLessonEntityInfos();
			InitMemoboxEntityInfos();
			InitSelectedlessonEntityInfos();
			InitSeriesEntityInfos();
			InitUsersEntityInfos();
			InitVocableEntityInfos();

	        // This comes last because it builds the per-entity field index objects from everything
	        // registered above and takes inheritance data from the inheritance provider singleton,
	        // so every AddElementFieldInfo call has to come before it.
	        this.ConstructElementFieldIndexesObjects(InheritanceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Inits BookEntity's FieldInfo objects</summary>
		private void InitBookEntityInfos()
		{
			// After the CLR type, the arguments are the primary key, foreign key, read-only and
			// nullable flags, then the field index, maximum length, scale and precision. Book Id
			// is a primary key whose read-only flag is false, and the 4 is the byte size of an
			// Int32.
			this.AddElementFieldInfo("BookEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)BookFieldIndex.Id, 4, 0, 0);
			// Seriesid has the foreign key flag set and is not nullable, so every book must carry
			// a value here.
			this.AddElementFieldInfo("BookEntity", "Seriesid", typeof(System.Int32), false, true, false, false,  (int)BookFieldIndex.Seriesid, 4, 0, 0);
			// The Nullable<Int32> type and the nullable flag set to true agree, so a book may hold
			// null in Previousbookid; the type and the flag must be changed together.
			this.AddElementFieldInfo("BookEntity", "Previousbookid", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)BookFieldIndex.Previousbookid, 4, 0, 0);
			this.AddElementFieldInfo("BookEntity", "Band", typeof(System.Int32), false, false, false, false,  (int)BookFieldIndex.Band, 4, 0, 0);
			// Title is a required string, and for string fields the length argument is a character
			// limit, 250 here, rather than a byte size.
			this.AddElementFieldInfo("BookEntity", "Title", typeof(System.String), false, false, false, false,  (int)BookFieldIndex.Title, 250, 0, 0);
			// Description and Picturename below are the optional Book strings, limited to 250 and
			// 200 characters.
			this.AddElementFieldInfo("BookEntity", "Description", typeof(System.String), false, false, false, true,  (int)BookFieldIndex.Description, 250, 0, 0);
			this.AddElementFieldInfo("BookEntity", "Picturename", typeof(System.String), false, false, false, true,  (int)BookFieldIndex.Picturename, 200, 0, 0);
		}

		/// <summary>Inits HighscoreEntity's FieldInfo objects</summary>
		private void InitHighscoreEntityInfos()
		{
			// Unlike Book Id, Highscore Id sets the read-only flag, so code cannot assign it
			// through the entity; Series Id and Users Id are registered the same way.
			this.AddElementFieldInfo("HighscoreEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)HighscoreFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("HighscoreEntity", "Name", typeof(System.String), false, false, false, false,  (int)HighscoreFieldIndex.Name, 50, 0, 0);
			this.AddElementFieldInfo("HighscoreEntity", "Lessonstring", typeof(System.String), false, false, false, false,  (int)HighscoreFieldIndex.Lessonstring, 30, 0, 0);
			this.AddElementFieldInfo("HighscoreEntity", "Exercisetype", typeof(System.Int32), false, false, false, false,  (int)HighscoreFieldIndex.Exercisetype, 4, 0, 0);
			// Datetime is a required DateTime with length 8, the same length the nullable Lesson
			// Changedate uses.
			this.AddElementFieldInfo("HighscoreEntity", "Datetime", typeof(System.DateTime), false, false, false, false,  (int)HighscoreFieldIndex.Datetime, 8, 0, 0);
			// Correctanswers, Incorrectanswers, Notanswered and Duration are all required Int32
			// values with no key role.
			this.AddElementFieldInfo("HighscoreEntity", "Correctanswers", typeof(System.Int32), false, false, false, false,  (int)HighscoreFieldIndex.Correctanswers, 4, 0, 0);
			this.AddElementFieldInfo("HighscoreEntity", "Incorrectanswers", typeof(System.Int32), false, false, false, false,  (int)HighscoreFieldIndex.Incorrectanswers, 4, 0, 0);
			this.AddElementFieldInfo("HighscoreEntity", "Notanswered", typeof(System.Int32), false, false, false, false,  (int)HighscoreFieldIndex.Notanswered, 4, 0, 0);
			this.AddElementFieldInfo("HighscoreEntity", "Duration", typeof(System.Int32), false, false, false, false,  (int)HighscoreFieldIndex.Duration, 4, 0, 0);
		}

		/// <summary>Inits LessonEntity's FieldInfo objects</summary>
		private void InitLessonEntityInfos()
		{
			// Lesson Id is a settable primary key, and Bookid on the next line is a non-null
			// foreign key, so every lesson carries a book key.
			this.AddElementFieldInfo("LessonEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)LessonFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("LessonEntity", "Bookid", typeof(System.Int32), false, true, false, false,  (int)LessonFieldIndex.Bookid, 4, 0, 0);
			this.AddElementFieldInfo("LessonEntity", "Sequenceid", typeof(System.Int32), false, false, false, false,  (int)LessonFieldIndex.Sequenceid, 4, 0, 0);
			this.AddElementFieldInfo("LessonEntity", "Lessonnumber", typeof(System.Int32), false, false, false, false,  (int)LessonFieldIndex.Lessonnumber, 4, 0, 0);
			// Description, Picturename and Title are the optional Lesson strings; Title allows 100
			// characters, against 250 and 200 for the other two.
			this.AddElementFieldInfo("LessonEntity", "Description", typeof(System.String), false, false, false, true,  (int)LessonFieldIndex.Description, 250, 0, 0);
			this.AddElementFieldInfo("LessonEntity", "Picturename", typeof(System.String), false, false, false, true,  (int)LessonFieldIndex.Picturename, 200, 0, 0);
			this.AddElementFieldInfo("LessonEntity", "Title", typeof(System.String), false, false, false, true,  (int)LessonFieldIndex.Title, 100, 0, 0);
			// Isadditional is held as a required Int32 rather than a bool, like Sequenceid and
			// Lessonnumber.
			this.AddElementFieldInfo("LessonEntity", "Isadditional", typeof(System.Int32), false, false, false, false,  (int)LessonFieldIndex.Isadditional, 4, 0, 0);
			// Lessonnumberstring is a required string of at most 10 characters, kept next to the
			// numeric Lessonnumber.
			this.AddElementFieldInfo("LessonEntity", "Lessonnumberstring", typeof(System.String), false, false, false, false,  (int)LessonFieldIndex.Lessonnumberstring, 10, 0, 0);
			// Changedate is the only nullable DateTime registered here, and its Nullable<DateTime>
			// type matches the nullable flag.
			this.AddElementFieldInfo("LessonEntity", "Changedate", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)LessonFieldIndex.Changedate, 8, 0, 0);
		}

		/// <summary>Inits MemoboxEntity's FieldInfo objects</summary>
		private void InitMemoboxEntityInfos()
		{
			// All three Memobox fields are both primary key and foreign key, so a row is
			// identified by the Userid, Vocableid and Lessonid combination. The same user and
			// vocable can appear once per lesson, and none of the parts may be null.
			this.AddElementFieldInfo("MemoboxEntity", "Userid", typeof(System.Int32), true, true, false, false,  (int)MemoboxFieldIndex.Userid, 4, 0, 0);
			this.AddElementFieldInfo("MemoboxEntity", "Vocableid", typeof(System.Int32), true, true, false, false,  (int)MemoboxFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("MemoboxEntity", "Lessonid", typeof(System.Int32), true, true, false, false,  (int)MemoboxFieldIndex.Lessonid, 4, 0, 0);
		}

		/// <summary>Inits SelectedlessonEntity's FieldInfo objects</summary>
		private void InitSelectedlessonEntityInfos()
		{
			// Selectedlesson has a two-part key of Lessonid and Userid, each also a foreign key,
			// so a given user and lesson pair can occur only once.
			this.AddElementFieldInfo("SelectedlessonEntity", "Lessonid", typeof(System.Int32), true, true, false, false,  (int)SelectedlessonFieldIndex.Lessonid, 4, 0, 0);
			this.AddElementFieldInfo("SelectedlessonEntity", "Userid", typeof(System.Int32), true, true, false, false,  (int)SelectedlessonFieldIndex.Userid, 4, 0, 0);
		}

		/// <summary>Inits SeriesEntity's FieldInfo objects</summary>
		private void InitSeriesEntityInfos()
		{
			// Series Id is a read-only primary key, like Highscore Id and Users Id.
			this.AddElementFieldInfo("SeriesEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)SeriesFieldIndex.Id, 4, 0, 0);
			// Title is required with at most 80 characters, and Code on the next line is required
			// with at most 10.
			this.AddElementFieldInfo("SeriesEntity", "Title", typeof(System.String), false, false, false, false,  (int)SeriesFieldIndex.Title, 80, 0, 0);
			this.AddElementFieldInfo("SeriesEntity", "Code", typeof(System.String), false, false, false, false,  (int)SeriesFieldIndex.Code, 10, 0, 0);
			// Iswork and Ismultiple are required Int32 values, not bools.
			this.AddElementFieldInfo("SeriesEntity", "Iswork", typeof(System.Int32), false, false, false, false,  (int)SeriesFieldIndex.Iswork, 4, 0, 0);
			this.AddElementFieldInfo("SeriesEntity", "Ismultiple", typeof(System.Int32), false, false, false, false,  (int)SeriesFieldIndex.Ismultiple, 4, 0, 0);
		}

		/// <summary>Inits UsersEntity's FieldInfo objects</summary>
		private void InitUsersEntityInfos()
		{
			// Users Id is a read-only primary key, and nothing else on Users has a key flag.
			this.AddElementFieldInfo("UsersEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)UsersFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("UsersEntity", "Name", typeof(System.String), false, false, false, false,  (int)UsersFieldIndex.Name, 50, 0, 0);
			// Passwd is the only nullable Users field, a string of up to 50 characters.
			this.AddElementFieldInfo("UsersEntity", "Passwd", typeof(System.String), false, false, false, true,  (int)UsersFieldIndex.Passwd, 50, 0, 0);
			// The settings from Articulation to Scholagrammarshortcut are all required Int32
			// values.
			this.AddElementFieldInfo("UsersEntity", "Articulation", typeof(System.Int32), false, false, false, false,  (int)UsersFieldIndex.Articulation, 4, 0, 0);
			this.AddElementFieldInfo("UsersEntity", "Talk", typeof(System.Int32), false, false, false, false,  (int)UsersFieldIndex.Talk, 4, 0, 0);
			this.AddElementFieldInfo("UsersEntity", "Sound", typeof(System.Int32), false, false, false, false,  (int)UsersFieldIndex.Sound, 4, 0, 0);
			this.AddElementFieldInfo("UsersEntity", "Volume", typeof(System.Int32), false, false, false, false,  (int)UsersFieldIndex.Volume, 4, 0, 0);
			this.AddElementFieldInfo("UsersEntity", "Translationdirection", typeof(System.Int32), false, false, false, false,  (int)UsersFieldIndex.Translationdirection, 4, 0, 0);
			this.AddElementFieldInfo("UsersEntity", "Scholagrammarshortcut", typeof(System.Int32), false, false, false, false,  (int)UsersFieldIndex.Scholagrammarshortcut, 4, 0, 0);
		}

		/// <summary>Inits VocableEntity's FieldInfo objects</summary>
		private void InitVocableEntityInfos()
		{
			// Vocable Id is a primary key that is not read-only, like Book Id and Lesson Id.
			this.AddElementFieldInfo("VocableEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)VocableFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("VocableEntity", "Word", typeof(System.String), false, false, false, false,  (int)VocableFieldIndex.Word, 80, 0, 0);
			// Wordclassid is a required Int32 without the foreign key flag, unlike Simplexid.
			this.AddElementFieldInfo("VocableEntity", "Wordclassid", typeof(System.Int32), false, false, false, false,  (int)VocableFieldIndex.Wordclassid, 4, 0, 0);
			// Forms is optional, while Cave on the next line is required; both allow up to 150
			// characters.
			this.AddElementFieldInfo("VocableEntity", "Forms", typeof(System.String), false, false, false, true,  (int)VocableFieldIndex.Forms, 150, 0, 0);
			this.AddElementFieldInfo("VocableEntity", "Cave", typeof(System.String), false, false, false, false,  (int)VocableFieldIndex.Cave, 150, 0, 0);
			// Flectiongroupid, Flectiongroupextid, Classgroupid and Grammarinvalid are nullable
			// Int32 values with no key flags.
			this.AddElementFieldInfo("VocableEntity", "Flectiongroupid", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)VocableFieldIndex.Flectiongroupid, 4, 0, 0);
			this.AddElementFieldInfo("VocableEntity", "Flectiongroupextid", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)VocableFieldIndex.Flectiongroupextid, 4, 0, 0);
			this.AddElementFieldInfo("VocableEntity", "Simplex", typeof(System.String), false, false, false, true,  (int)VocableFieldIndex.Simplex, 80, 0, 0);
			// Simplexid is the only Vocable field with the foreign key flag, and it may be null,
			// so a vocable can leave it empty.
			this.AddElementFieldInfo("VocableEntity", "Simplexid", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)VocableFieldIndex.Simplexid, 4, 0, 0);
			this.AddElementFieldInfo("VocableEntity", "Classgroupid", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)VocableFieldIndex.Classgroupid, 4, 0, 0);
			// Ton is an optional string of at most 10 characters.
			this.AddElementFieldInfo("VocableEntity", "Ton", typeof(System.String), false, false, false, true,  (int)VocableFieldIndex.Ton, 10, 0, 0);
			this.AddElementFieldInfo("VocableEntity", "Grammarinvalid", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)VocableFieldIndex.Grammarinvalid, 4, 0, 0);
		}
	}
}
