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
			// The 55 tells the base class how many entities to expect and matches the 55 Init
			// calls below; adding or removing an entity means changing this count together with
			// the calls.
			this.InitClass(55);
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
			InitCf2LesEntityInfos();
			InitClassattributeEntityInfos();
			InitClassgroupEntityInfos();
			InitClassvalueEntityInfos();
			InitCompleteformEntityInfos();
			InitCountercouplesbothEntityInfos();
			InitCv2CgEntityInfos();
			InitForeignwordEntityInfos();
			InitFormEntityInfos();
			InitFormattributeEntityInfos();
			InitFormattributelessonEntityInfos();
			InitFormvalueEntityInfos();
			InitFormvaluetolessonEntityInfos();
			InitFv2FormEntityInfos();
			InitGermanwordEntityInfos();
			InitGr2Les2CvEntityInfos();
			InitGrammar2LessonEntityInfos();
			InitJun2TransEntityInfos();
			InitJunkturEntityInfos();
			InitLanguageEntityInfos();
			InitPre2VocEntityInfos();
			InitPrefixEntityInfos();
			InitScopeEntityInfos();
			InitScope2VocEntityInfos();
			InitSenseEntityInfos();
			InitSense2WordEntityInfos();
			InitSequencesEntityInfos();
			InitSeries2Sense2WordEntityInfos();
			InitSuf2VocEntityInfos();
			InitSuffixEntityInfos();
			InitTrans2LesEntityInfos();
			InitTranslationEntityInfos();
			InitVwArenaEntityInfos();
			InitVwArenaCoinFlectionEntityInfos();
			InitVwArenaGwEntityInfos();
			InitVwCg2LgEntityInfos();
			InitVwMemoboxCountEntityInfos();
			InitVwScholaFlectionLessonEntityInfos();
			InitVwScholaFormvalueSortEntityInfos();
			InitVwScholaLg2LesEntityInfos();
			InitVwVocableFlectionEntityInfos();
			InitVwWordclassEntityInfos();
			InitWf2VocEntityInfos();
			InitWk2VocEntityInfos();
			InitWordclassEntityInfos();
			InitWordfamilyEntityInfos();
			InitWordkindEntityInfos();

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

		/// <summary>Inits Cf2LesEntity's FieldInfo objects</summary>
		private void InitCf2LesEntityInfos()
		{
			this.AddElementFieldInfo("Cf2LesEntity", "Completeformid", typeof(System.Int32), true, true, false, false,  (int)Cf2LesFieldIndex.Completeformid, 4, 0, 0);
			this.AddElementFieldInfo("Cf2LesEntity", "Lessonid", typeof(System.Int32), true, true, false, false,  (int)Cf2LesFieldIndex.Lessonid, 4, 0, 0);
			this.AddElementFieldInfo("Cf2LesEntity", "Lessonnumber", typeof(System.Int32), false, false, false, false,  (int)Cf2LesFieldIndex.Lessonnumber, 4, 0, 0);
			this.AddElementFieldInfo("Cf2LesEntity", "SeriescodeUpper", typeof(System.String), false, false, false, false,  (int)Cf2LesFieldIndex.SeriescodeUpper, 10, 0, 0);
		}

		/// <summary>Inits ClassattributeEntity's FieldInfo objects</summary>
		private void InitClassattributeEntityInfos()
		{
			this.AddElementFieldInfo("ClassattributeEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)ClassattributeFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("ClassattributeEntity", "Name", typeof(System.String), false, false, false, false,  (int)ClassattributeFieldIndex.Name, 50, 0, 0);
		}

		/// <summary>Inits ClassgroupEntity's FieldInfo objects</summary>
		private void InitClassgroupEntityInfos()
		{
			this.AddElementFieldInfo("ClassgroupEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)ClassgroupFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("ClassgroupEntity", "Code", typeof(System.String), false, false, false, false,  (int)ClassgroupFieldIndex.Code, 50, 0, 0);
		}

		/// <summary>Inits ClassvalueEntity's FieldInfo objects</summary>
		private void InitClassvalueEntityInfos()
		{
			this.AddElementFieldInfo("ClassvalueEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)ClassvalueFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("ClassvalueEntity", "Attributeid", typeof(System.Int32), false, true, false, false,  (int)ClassvalueFieldIndex.Attributeid, 4, 0, 0);
			this.AddElementFieldInfo("ClassvalueEntity", "Name", typeof(System.String), false, false, false, false,  (int)ClassvalueFieldIndex.Name, 60, 0, 0);
			this.AddElementFieldInfo("ClassvalueEntity", "Shortname", typeof(System.String), false, false, false, false,  (int)ClassvalueFieldIndex.Shortname, 20, 0, 0);
		}

		/// <summary>Inits CompleteformEntity's FieldInfo objects</summary>
		private void InitCompleteformEntityInfos()
		{
			this.AddElementFieldInfo("CompleteformEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)CompleteformFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("CompleteformEntity", "Vocableid", typeof(System.Int32), false, true, false, false,  (int)CompleteformFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("CompleteformEntity", "Wordclassid", typeof(System.Int32), false, true, false, false,  (int)CompleteformFieldIndex.Wordclassid, 4, 0, 0);
			this.AddElementFieldInfo("CompleteformEntity", "Formid", typeof(System.Int32), false, true, false, false,  (int)CompleteformFieldIndex.Formid, 4, 0, 0);
			this.AddElementFieldInfo("CompleteformEntity", "Word", typeof(System.String), false, false, false, false,  (int)CompleteformFieldIndex.Word, 60, 0, 0);
		}

		/// <summary>Inits CountercouplesbothEntity's FieldInfo objects</summary>
		private void InitCountercouplesbothEntityInfos()
		{
			this.AddElementFieldInfo("CountercouplesbothEntity", "Exercisetype", typeof(System.Int32), true, false, false, false,  (int)CountercouplesbothFieldIndex.Exercisetype, 4, 0, 0);
			this.AddElementFieldInfo("CountercouplesbothEntity", "Valuea", typeof(System.String), true, false, false, false,  (int)CountercouplesbothFieldIndex.Valuea, 100, 0, 0);
			this.AddElementFieldInfo("CountercouplesbothEntity", "Valueb", typeof(System.String), true, false, false, false,  (int)CountercouplesbothFieldIndex.Valueb, 100, 0, 0);
			this.AddElementFieldInfo("CountercouplesbothEntity", "Isboth", typeof(System.Nullable<System.Boolean>), false, false, false, true,  (int)CountercouplesbothFieldIndex.Isboth, 4, 0, 0);
		}

		/// <summary>Inits Cv2CgEntity's FieldInfo objects</summary>
		private void InitCv2CgEntityInfos()
		{
			this.AddElementFieldInfo("Cv2CgEntity", "Classvalueid", typeof(System.Int32), true, true, false, false,  (int)Cv2CgFieldIndex.Classvalueid, 4, 0, 0);
			this.AddElementFieldInfo("Cv2CgEntity", "Classgroupid", typeof(System.Int32), true, true, false, false,  (int)Cv2CgFieldIndex.Classgroupid, 4, 0, 0);
		}

		/// <summary>Inits ForeignwordEntity's FieldInfo objects</summary>
		private void InitForeignwordEntityInfos()
		{
			this.AddElementFieldInfo("ForeignwordEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)ForeignwordFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("ForeignwordEntity", "Vocableid", typeof(System.Int32), false, true, false, false,  (int)ForeignwordFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("ForeignwordEntity", "Languageid", typeof(System.Int32), false, true, false, false,  (int)ForeignwordFieldIndex.Languageid, 4, 0, 0);
			this.AddElementFieldInfo("ForeignwordEntity", "Word", typeof(System.String), false, false, false, false,  (int)ForeignwordFieldIndex.Word, 100, 0, 0);
		}

		/// <summary>Inits FormEntity's FieldInfo objects</summary>
		private void InitFormEntityInfos()
		{
			this.AddElementFieldInfo("FormEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)FormFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("FormEntity", "Code", typeof(System.String), false, false, false, false,  (int)FormFieldIndex.Code, 100, 0, 0);
		}

		/// <summary>Inits FormattributeEntity's FieldInfo objects</summary>
		private void InitFormattributeEntityInfos()
		{
			this.AddElementFieldInfo("FormattributeEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)FormattributeFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("FormattributeEntity", "Name", typeof(System.String), false, false, false, false,  (int)FormattributeFieldIndex.Name, 50, 0, 0);
			this.AddElementFieldInfo("FormattributeEntity", "Sortnumber", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)FormattributeFieldIndex.Sortnumber, 4, 0, 0);
		}

		/// <summary>Inits FormattributelessonEntity's FieldInfo objects</summary>
		private void InitFormattributelessonEntityInfos()
		{
			this.AddElementFieldInfo("FormattributelessonEntity", "Seriesid", typeof(System.Int32), true, true, false, false,  (int)FormattributelessonFieldIndex.Seriesid, 4, 0, 0);
			this.AddElementFieldInfo("FormattributelessonEntity", "Wordclassid", typeof(System.Int32), true, true, false, false,  (int)FormattributelessonFieldIndex.Wordclassid, 4, 0, 0);
			this.AddElementFieldInfo("FormattributelessonEntity", "Attributeid", typeof(System.Int32), true, true, false, false,  (int)FormattributelessonFieldIndex.Attributeid, 4, 0, 0);
			this.AddElementFieldInfo("FormattributelessonEntity", "Lessonid", typeof(System.Int32), false, true, false, false,  (int)FormattributelessonFieldIndex.Lessonid, 4, 0, 0);
		}

		/// <summary>Inits FormvalueEntity's FieldInfo objects</summary>
		private void InitFormvalueEntityInfos()
		{
			this.AddElementFieldInfo("FormvalueEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)FormvalueFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("FormvalueEntity", "Formattributeid", typeof(System.Int32), false, true, false, false,  (int)FormvalueFieldIndex.Formattributeid, 4, 0, 0);
			this.AddElementFieldInfo("FormvalueEntity", "Name", typeof(System.String), false, false, false, false,  (int)FormvalueFieldIndex.Name, 50, 0, 0);
			this.AddElementFieldInfo("FormvalueEntity", "Shortname", typeof(System.String), false, false, false, false,  (int)FormvalueFieldIndex.Shortname, 20, 0, 0);
		}

		/// <summary>Inits FormvaluetolessonEntity's FieldInfo objects</summary>
		private void InitFormvaluetolessonEntityInfos()
		{
			this.AddElementFieldInfo("FormvaluetolessonEntity", "Seriescode", typeof(System.String), true, false, false, false,  (int)FormvaluetolessonFieldIndex.Seriescode, 10, 0, 0);
			this.AddElementFieldInfo("FormvaluetolessonEntity", "Wordclassname", typeof(System.String), true, false, false, false,  (int)FormvaluetolessonFieldIndex.Wordclassname, 50, 0, 0);
			this.AddElementFieldInfo("FormvaluetolessonEntity", "Attributename", typeof(System.String), true, false, false, false,  (int)FormvaluetolessonFieldIndex.Attributename, 50, 0, 0);
			this.AddElementFieldInfo("FormvaluetolessonEntity", "Lessonnumber", typeof(System.Int32), true, false, false, false,  (int)FormvaluetolessonFieldIndex.Lessonnumber, 4, 0, 0);
			this.AddElementFieldInfo("FormvaluetolessonEntity", "Fvshortname", typeof(System.String), true, false, false, false,  (int)FormvaluetolessonFieldIndex.Fvshortname, 20, 0, 0);
		}

		/// <summary>Inits Fv2FormEntity's FieldInfo objects</summary>
		private void InitFv2FormEntityInfos()
		{
			this.AddElementFieldInfo("Fv2FormEntity", "Formid", typeof(System.Int32), true, true, false, false,  (int)Fv2FormFieldIndex.Formid, 4, 0, 0);
			this.AddElementFieldInfo("Fv2FormEntity", "Formvalueid", typeof(System.Int32), true, true, false, false,  (int)Fv2FormFieldIndex.Formvalueid, 4, 0, 0);
		}

		/// <summary>Inits GermanwordEntity's FieldInfo objects</summary>
		private void InitGermanwordEntityInfos()
		{
			this.AddElementFieldInfo("GermanwordEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)GermanwordFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("GermanwordEntity", "Word", typeof(System.String), false, false, false, false,  (int)GermanwordFieldIndex.Word, 100, 0, 0);
		}

		/// <summary>Inits Gr2Les2CvEntity's FieldInfo objects</summary>
		private void InitGr2Les2CvEntityInfos()
		{
			this.AddElementFieldInfo("Gr2Les2CvEntity", "Classvalueid", typeof(System.Int32), true, true, false, false,  (int)Gr2Les2CvFieldIndex.Classvalueid, 4, 0, 0);
			this.AddElementFieldInfo("Gr2Les2CvEntity", "Grammar2Lessonid", typeof(System.Int32), true, true, false, false,  (int)Gr2Les2CvFieldIndex.Grammar2Lessonid, 4, 0, 0);
		}

		/// <summary>Inits Grammar2LessonEntity's FieldInfo objects</summary>
		private void InitGrammar2LessonEntityInfos()
		{
			this.AddElementFieldInfo("Grammar2LessonEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)Grammar2LessonFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("Grammar2LessonEntity", "Lessonid", typeof(System.Int32), false, true, false, false,  (int)Grammar2LessonFieldIndex.Lessonid, 4, 0, 0);
			this.AddElementFieldInfo("Grammar2LessonEntity", "Wordclassid", typeof(System.Int32), false, true, false, false,  (int)Grammar2LessonFieldIndex.Wordclassid, 4, 0, 0);
			this.AddElementFieldInfo("Grammar2LessonEntity", "Vocableid", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)Grammar2LessonFieldIndex.Vocableid, 4, 0, 0);
		}

		/// <summary>Inits Jun2TransEntity's FieldInfo objects</summary>
		private void InitJun2TransEntityInfos()
		{
			this.AddElementFieldInfo("Jun2TransEntity", "Junkturid", typeof(System.Int32), true, true, false, false,  (int)Jun2TransFieldIndex.Junkturid, 4, 0, 0);
			this.AddElementFieldInfo("Jun2TransEntity", "Translationid", typeof(System.Int32), true, true, false, false,  (int)Jun2TransFieldIndex.Translationid, 4, 0, 0);
		}

		/// <summary>Inits JunkturEntity's FieldInfo objects</summary>
		private void InitJunkturEntityInfos()
		{
			this.AddElementFieldInfo("JunkturEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)JunkturFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("JunkturEntity", "Latintext", typeof(System.String), false, false, false, false,  (int)JunkturFieldIndex.Latintext, 150, 0, 0);
			this.AddElementFieldInfo("JunkturEntity", "Translationtext", typeof(System.String), false, false, false, false,  (int)JunkturFieldIndex.Translationtext, 150, 0, 0);
		}

		/// <summary>Inits LanguageEntity's FieldInfo objects</summary>
		private void InitLanguageEntityInfos()
		{
			this.AddElementFieldInfo("LanguageEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)LanguageFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("LanguageEntity", "Code", typeof(System.String), false, false, false, false,  (int)LanguageFieldIndex.Code, 5, 0, 0);
		}

		/// <summary>Inits Pre2VocEntity's FieldInfo objects</summary>
		private void InitPre2VocEntityInfos()
		{
			this.AddElementFieldInfo("Pre2VocEntity", "Prefixid", typeof(System.Int32), true, true, false, false,  (int)Pre2VocFieldIndex.Prefixid, 4, 0, 0);
			this.AddElementFieldInfo("Pre2VocEntity", "Vocableid", typeof(System.Int32), true, true, false, false,  (int)Pre2VocFieldIndex.Vocableid, 4, 0, 0);
		}

		/// <summary>Inits PrefixEntity's FieldInfo objects</summary>
		private void InitPrefixEntityInfos()
		{
			this.AddElementFieldInfo("PrefixEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)PrefixFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("PrefixEntity", "Name", typeof(System.String), false, false, false, false,  (int)PrefixFieldIndex.Name, 30, 0, 0);
			this.AddElementFieldInfo("PrefixEntity", "Parentid", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)PrefixFieldIndex.Parentid, 4, 0, 0);
			this.AddElementFieldInfo("PrefixEntity", "Translation", typeof(System.String), false, false, false, false,  (int)PrefixFieldIndex.Translation, 100, 0, 0);
		}

		/// <summary>Inits ScopeEntity's FieldInfo objects</summary>
		private void InitScopeEntityInfos()
		{
			this.AddElementFieldInfo("ScopeEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)ScopeFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("ScopeEntity", "Name", typeof(System.String), false, false, false, false,  (int)ScopeFieldIndex.Name, 100, 0, 0);
			this.AddElementFieldInfo("ScopeEntity", "Description", typeof(System.String), false, false, false, false,  (int)ScopeFieldIndex.Description, 250, 0, 0);
			this.AddElementFieldInfo("ScopeEntity", "Types", typeof(System.Int32), false, false, false, false,  (int)ScopeFieldIndex.Types, 4, 0, 0);
		}

		/// <summary>Inits Scope2VocEntity's FieldInfo objects</summary>
		private void InitScope2VocEntityInfos()
		{
			this.AddElementFieldInfo("Scope2VocEntity", "Scopeid", typeof(System.Int32), true, true, false, false,  (int)Scope2VocFieldIndex.Scopeid, 4, 0, 0);
			this.AddElementFieldInfo("Scope2VocEntity", "Vocableid", typeof(System.Int32), true, true, false, false,  (int)Scope2VocFieldIndex.Vocableid, 4, 0, 0);
		}

		/// <summary>Inits SenseEntity's FieldInfo objects</summary>
		private void InitSenseEntityInfos()
		{
			this.AddElementFieldInfo("SenseEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)SenseFieldIndex.Id, 4, 0, 0);
		}

		/// <summary>Inits Sense2WordEntity's FieldInfo objects</summary>
		private void InitSense2WordEntityInfos()
		{
			this.AddElementFieldInfo("Sense2WordEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)Sense2WordFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("Sense2WordEntity", "Senseid", typeof(System.Int32), false, true, false, false,  (int)Sense2WordFieldIndex.Senseid, 4, 0, 0);
			this.AddElementFieldInfo("Sense2WordEntity", "Germanwordid", typeof(System.Int32), false, true, false, false,  (int)Sense2WordFieldIndex.Germanwordid, 4, 0, 0);
		}

		/// <summary>Inits SequencesEntity's FieldInfo objects</summary>
		private void InitSequencesEntityInfos()
		{
			this.AddElementFieldInfo("SequencesEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)SequencesFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("SequencesEntity", "Title", typeof(System.String), false, false, false, false,  (int)SequencesFieldIndex.Title, 100, 0, 0);
			this.AddElementFieldInfo("SequencesEntity", "Colour", typeof(System.String), false, false, false, false,  (int)SequencesFieldIndex.Colour, 20, 0, 0);
		}

		/// <summary>Inits Series2Sense2WordEntity's FieldInfo objects</summary>
		private void InitSeries2Sense2WordEntityInfos()
		{
			this.AddElementFieldInfo("Series2Sense2WordEntity", "Seriesid", typeof(System.Int32), true, true, false, false,  (int)Series2Sense2WordFieldIndex.Seriesid, 4, 0, 0);
			this.AddElementFieldInfo("Series2Sense2WordEntity", "Sense2Wordid", typeof(System.Int32), true, true, false, false,  (int)Series2Sense2WordFieldIndex.Sense2Wordid, 4, 0, 0);
			this.AddElementFieldInfo("Series2Sense2WordEntity", "Translationid", typeof(System.Int32), true, true, false, false,  (int)Series2Sense2WordFieldIndex.Translationid, 4, 0, 0);
		}

		/// <summary>Inits Suf2VocEntity's FieldInfo objects</summary>
		private void InitSuf2VocEntityInfos()
		{
			this.AddElementFieldInfo("Suf2VocEntity", "Suffixid", typeof(System.Int32), true, true, false, false,  (int)Suf2VocFieldIndex.Suffixid, 4, 0, 0);
			this.AddElementFieldInfo("Suf2VocEntity", "Vocableid", typeof(System.Int32), true, true, false, false,  (int)Suf2VocFieldIndex.Vocableid, 4, 0, 0);
		}

		/// <summary>Inits SuffixEntity's FieldInfo objects</summary>
		private void InitSuffixEntityInfos()
		{
			this.AddElementFieldInfo("SuffixEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)SuffixFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("SuffixEntity", "Name", typeof(System.String), false, false, false, false,  (int)SuffixFieldIndex.Name, 30, 0, 0);
			this.AddElementFieldInfo("SuffixEntity", "Parentid", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)SuffixFieldIndex.Parentid, 4, 0, 0);
			this.AddElementFieldInfo("SuffixEntity", "Translation", typeof(System.String), false, false, false, false,  (int)SuffixFieldIndex.Translation, 100, 0, 0);
		}

		/// <summary>Inits Trans2LesEntity's FieldInfo objects</summary>
		private void InitTrans2LesEntityInfos()
		{
			this.AddElementFieldInfo("Trans2LesEntity", "Translationid", typeof(System.Int32), true, true, false, false,  (int)Trans2LesFieldIndex.Translationid, 4, 0, 0);
			this.AddElementFieldInfo("Trans2LesEntity", "Lessonid", typeof(System.Int32), true, true, false, false,  (int)Trans2LesFieldIndex.Lessonid, 4, 0, 0);
			this.AddElementFieldInfo("Trans2LesEntity", "Seriesid", typeof(System.Int32), false, true, false, false,  (int)Trans2LesFieldIndex.Seriesid, 4, 0, 0);
		}

		/// <summary>Inits TranslationEntity's FieldInfo objects</summary>
		private void InitTranslationEntityInfos()
		{
			this.AddElementFieldInfo("TranslationEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)TranslationFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("TranslationEntity", "Vocableid", typeof(System.Int32), false, true, false, false,  (int)TranslationFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("TranslationEntity", "Senseid", typeof(System.Int32), false, true, false, false,  (int)TranslationFieldIndex.Senseid, 4, 0, 0);
		}

		/// <summary>Inits VwArenaEntity's FieldInfo objects</summary>
		private void InitVwArenaEntityInfos()
		{
			this.AddElementFieldInfo("VwArenaEntity", "Vocableid", typeof(System.Int32), true, false, false, false,  (int)VwArenaFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaEntity", "Word", typeof(System.String), true, false, false, false,  (int)VwArenaFieldIndex.Word, 80, 0, 0);
			this.AddElementFieldInfo("VwArenaEntity", "Seriescode", typeof(System.String), true, false, false, false,  (int)VwArenaFieldIndex.Seriescode, 10, 0, 0);
			this.AddElementFieldInfo("VwArenaEntity", "Wcshort", typeof(System.String), true, false, false, false,  (int)VwArenaFieldIndex.Wcshort, 20, 0, 0);
			this.AddElementFieldInfo("VwArenaEntity", "Lessonnumber", typeof(System.Int32), true, false, false, false,  (int)VwArenaFieldIndex.Lessonnumber, 4, 0, 0);
		}

		/// <summary>Inits VwArenaCoinFlectionEntity's FieldInfo objects</summary>
		private void InitVwArenaCoinFlectionEntityInfos()
		{
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Vocableid", typeof(System.Int32), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Seriescode", typeof(System.String), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Seriescode, 10, 0, 0);
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Lessonnumber", typeof(System.Int32), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Lessonnumber, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Wcname", typeof(System.String), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Wcname, 50, 0, 0);
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Wcid", typeof(System.Int32), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Wcid, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Formid", typeof(System.Int32), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Formid, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Formcode", typeof(System.String), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Formcode, 100, 0, 0);
			this.AddElementFieldInfo("VwArenaCoinFlectionEntity", "Flection", typeof(System.String), true, false, false, false,  (int)VwArenaCoinFlectionFieldIndex.Flection, 100, 0, 0);
		}

		/// <summary>Inits VwArenaGwEntity's FieldInfo objects</summary>
		private void InitVwArenaGwEntityInfos()
		{
			this.AddElementFieldInfo("VwArenaGwEntity", "Vocableid", typeof(System.Int32), true, false, false, false,  (int)VwArenaGwFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaGwEntity", "Word", typeof(System.String), true, false, false, false,  (int)VwArenaGwFieldIndex.Word, 100, 0, 0);
			this.AddElementFieldInfo("VwArenaGwEntity", "Lessonnumber", typeof(System.Int32), true, false, false, false,  (int)VwArenaGwFieldIndex.Lessonnumber, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaGwEntity", "Lessonid", typeof(System.Int32), true, false, false, false,  (int)VwArenaGwFieldIndex.Lessonid, 4, 0, 0);
			this.AddElementFieldInfo("VwArenaGwEntity", "Seriescode", typeof(System.String), true, false, false, false,  (int)VwArenaGwFieldIndex.Seriescode, 10, 0, 0);
		}

		/// <summary>Inits VwCg2LgEntity's FieldInfo objects</summary>
		private void InitVwCg2LgEntityInfos()
		{
			this.AddElementFieldInfo("VwCg2LgEntity", "Cgid", typeof(System.Int32), true, false, false, false,  (int)VwCg2LgFieldIndex.Cgid, 4, 0, 0);
			this.AddElementFieldInfo("VwCg2LgEntity", "Cgcode", typeof(System.String), true, false, false, false,  (int)VwCg2LgFieldIndex.Cgcode, 50, 0, 0);
			this.AddElementFieldInfo("VwCg2LgEntity", "Lgid", typeof(System.Int32), true, false, false, false,  (int)VwCg2LgFieldIndex.Lgid, 4, 0, 0);
		}

		/// <summary>Inits VwMemoboxCountEntity's FieldInfo objects</summary>
		private void InitVwMemoboxCountEntityInfos()
		{
			this.AddElementFieldInfo("VwMemoboxCountEntity", "Userid", typeof(System.Int32), true, false, false, false,  (int)VwMemoboxCountFieldIndex.Userid, 4, 0, 0);
			this.AddElementFieldInfo("VwMemoboxCountEntity", "Vocableid", typeof(System.Int32), true, false, false, false,  (int)VwMemoboxCountFieldIndex.Vocableid, 4, 0, 0);
		}

		/// <summary>Inits VwScholaFlectionLessonEntity's FieldInfo objects</summary>
		private void InitVwScholaFlectionLessonEntityInfos()
		{
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Vocableid", typeof(System.Int32), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Wcid", typeof(System.Int32), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Wcid, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Formid", typeof(System.Int32), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Formid, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Lessonnumber", typeof(System.Int32), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Lessonnumber, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Wcname", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Wcname, 50, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Seriescode", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Seriescode, 10, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Formcode", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Formcode, 100, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Flection", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Flection, 100, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Sortcolumn", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Sortcolumn, 10, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Sortrow", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Sortrow, 10, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Sortpage", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Sortpage, 10, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Sortfolder", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Sortfolder, 10, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Extline", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Extline, 10, 0, 0);
			this.AddElementFieldInfo("VwScholaFlectionLessonEntity", "Nebenform", typeof(System.String), true, false, false, false,  (int)VwScholaFlectionLessonFieldIndex.Nebenform, 100, 0, 0);
		}

		/// <summary>Inits VwScholaFormvalueSortEntity's FieldInfo objects</summary>
		private void InitVwScholaFormvalueSortEntityInfos()
		{
			this.AddElementFieldInfo("VwScholaFormvalueSortEntity", "Formid", typeof(System.Int32), true, false, false, false,  (int)VwScholaFormvalueSortFieldIndex.Formid, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaFormvalueSortEntity", "Attributeid", typeof(System.Int32), true, false, false, false,  (int)VwScholaFormvalueSortFieldIndex.Attributeid, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaFormvalueSortEntity", "Fvshortname", typeof(System.String), true, false, false, false,  (int)VwScholaFormvalueSortFieldIndex.Fvshortname, 20, 0, 0);
		}

		/// <summary>Inits VwScholaLg2LesEntity's FieldInfo objects</summary>
		private void InitVwScholaLg2LesEntityInfos()
		{
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Lgid", typeof(System.Int32), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Lgid, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Title", typeof(System.String), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Title, 100, 0, 0);
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Wcid", typeof(System.Int32), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Wcid, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Wcname", typeof(System.String), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Wcname, 50, 0, 0);
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Seriescode", typeof(System.String), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Seriescode, 10, 0, 0);
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Lessonnumber", typeof(System.Int32), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Lessonnumber, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Isrule", typeof(System.Boolean), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Isrule, 4, 0, 0);
			this.AddElementFieldInfo("VwScholaLg2LesEntity", "Onlyform", typeof(System.Boolean), true, false, false, false,  (int)VwScholaLg2LesFieldIndex.Onlyform, 4, 0, 0);
		}

		/// <summary>Inits VwVocableFlectionEntity's FieldInfo objects</summary>
		private void InitVwVocableFlectionEntityInfos()
		{
			this.AddElementFieldInfo("VwVocableFlectionEntity", "Vocableid", typeof(System.Int32), true, false, false, false,  (int)VwVocableFlectionFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("VwVocableFlectionEntity", "Lessonnumber", typeof(System.Int32), true, false, false, false,  (int)VwVocableFlectionFieldIndex.Lessonnumber, 4, 0, 0);
			this.AddElementFieldInfo("VwVocableFlectionEntity", "Wcid", typeof(System.Int32), true, false, false, false,  (int)VwVocableFlectionFieldIndex.Wcid, 4, 0, 0);
			this.AddElementFieldInfo("VwVocableFlectionEntity", "Formid", typeof(System.Int32), true, false, false, false,  (int)VwVocableFlectionFieldIndex.Formid, 4, 0, 0);
			this.AddElementFieldInfo("VwVocableFlectionEntity", "Seriescode", typeof(System.String), true, false, false, false,  (int)VwVocableFlectionFieldIndex.Seriescode, 10, 0, 0);
			this.AddElementFieldInfo("VwVocableFlectionEntity", "Flection", typeof(System.String), true, false, false, false,  (int)VwVocableFlectionFieldIndex.Flection, 100, 0, 0);
			this.AddElementFieldInfo("VwVocableFlectionEntity", "Formcode", typeof(System.String), true, false, false, false,  (int)VwVocableFlectionFieldIndex.Formcode, 100, 0, 0);
		}

		/// <summary>Inits VwWordclassEntity's FieldInfo objects</summary>
		private void InitVwWordclassEntityInfos()
		{
			this.AddElementFieldInfo("VwWordclassEntity", "Vocableid", typeof(System.Int32), true, false, false, false,  (int)VwWordclassFieldIndex.Vocableid, 4, 0, 0);
			this.AddElementFieldInfo("VwWordclassEntity", "Wc", typeof(System.String), true, false, false, false,  (int)VwWordclassFieldIndex.Wc, 50, 0, 0);
		}

		/// <summary>Inits Wf2VocEntity's FieldInfo objects</summary>
		private void InitWf2VocEntityInfos()
		{
			this.AddElementFieldInfo("Wf2VocEntity", "Wordfamilyid", typeof(System.Int32), true, true, false, false,  (int)Wf2VocFieldIndex.Wordfamilyid, 4, 0, 0);
			this.AddElementFieldInfo("Wf2VocEntity", "Vocableid", typeof(System.Int32), true, true, false, false,  (int)Wf2VocFieldIndex.Vocableid, 4, 0, 0);
		}

		/// <summary>Inits Wk2VocEntity's FieldInfo objects</summary>
		private void InitWk2VocEntityInfos()
		{
			this.AddElementFieldInfo("Wk2VocEntity", "Wordkindid", typeof(System.Int32), true, true, false, false,  (int)Wk2VocFieldIndex.Wordkindid, 4, 0, 0);
			this.AddElementFieldInfo("Wk2VocEntity", "Vocableid", typeof(System.Int32), true, true, false, false,  (int)Wk2VocFieldIndex.Vocableid, 4, 0, 0);
		}

		/// <summary>Inits WordclassEntity's FieldInfo objects</summary>
		private void InitWordclassEntityInfos()
		{
			this.AddElementFieldInfo("WordclassEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)WordclassFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("WordclassEntity", "Name", typeof(System.String), false, false, false, false,  (int)WordclassFieldIndex.Name, 50, 0, 0);
			this.AddElementFieldInfo("WordclassEntity", "Shortname", typeof(System.String), false, false, false, false,  (int)WordclassFieldIndex.Shortname, 20, 0, 0);
		}

		/// <summary>Inits WordfamilyEntity's FieldInfo objects</summary>
		private void InitWordfamilyEntityInfos()
		{
			this.AddElementFieldInfo("WordfamilyEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)WordfamilyFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("WordfamilyEntity", "Name", typeof(System.String), false, false, false, false,  (int)WordfamilyFieldIndex.Name, 100, 0, 0);
		}

		/// <summary>Inits WordkindEntity's FieldInfo objects</summary>
		private void InitWordkindEntityInfos()
		{
			this.AddElementFieldInfo("WordkindEntity", "Id", typeof(System.Int32), true, false, false, false,  (int)WordkindFieldIndex.Id, 4, 0, 0);
			this.AddElementFieldInfo("WordkindEntity", "Description", typeof(System.String), false, false, false, false,  (int)WordkindFieldIndex.Description, 100, 0, 0);
		}
	}
}
