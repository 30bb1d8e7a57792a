/*
 * Holds the table and column mapping for the entities and views, built once and shared by every
 * DataAccessAdapter through GetInstance. The static constructor creates a single
 * PersistenceInfoProviderCore, whose constructor sizes the base provider for all elements and
 * then registers each entity's table followed by its fields. Every entity is mapped to a table in
 * the priderex catalog and Default schema. Each field mapping records the column name, whether it
 * allows null, the column type and size as given, whether it is an identity filled from a named
 * sequence, the .NET type and the field's index.
 */
using System;

namespace Priderex.MemoduxPlus.DB.DatabaseSpecific
{
	#region Class PersistenceInfoProviderSingleton
	/// <summary>
	/// Implements a singleton of the IPersistenceInfoProvider for the DataAccessAdapter
	/// </summary>
	internal sealed class PersistenceInfoProviderSingleton
	{
		/// <summary>
		/// Assigned once in the static constructor and, being readonly, never replaced, so all
		/// adapters read the same mapping data.
		/// </summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider _providerInstance;

		#region Class constructor
		/// <summary>
		/// Prevents a default instance of the PersistenceInfoProviderSingleton class from being created.
		/// </summary>
		private PersistenceInfoProviderSingleton()
		{
		}
		#endregion

		#region Class constructor
		/// <summary>
		/// Initializes static members of the <see cref="PersistenceInfoProviderSingleton"/> class.
		/// </summary>
		static PersistenceInfoProviderSingleton()
		{
			// create singleton instance so it exists.
			_providerInstance = new PersistenceInfoProviderCore();
		}
		#endregion

		/// <summary>Gets the singleton instance of the IPersistenceInfoProvider instance</summary>
		/// <returns>Singleton instance of the IPersistenceInfoProvider</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider GetInstance()
		{
			// The CLR runs the static constructor once per application domain before the first
			// access, even when threads race on first use, so every caller gets the one fully
			// built instance.
			return _providerInstance;
		}
	}
	#endregion
	#region Class PersistenceInfoProviderCore
	/// <summary>
	/// Singleton implementation of the PersistenceInfoProvider for the DataAccessAdapter
	/// </summary>
	internal class PersistenceInfoProviderCore : SD.LLBLGen.Pro.ORMSupportClasses.PersistenceInfoProviderBase
	{

		#region Class constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="PersistenceInfoProviderCore"/> class.
		/// </summary>
		internal PersistenceInfoProviderCore() : base()
		{
			// All mappings are registered during construction, so the instance is complete before
			// the singleton hands it out.
			Init();
		}
		#endregion

		/// <summary> Method which initializes all datastructures in this tree. </summary>
		private void Init()
		{
			// The 55 matches the 55 Init...EntityMappings calls that follow; adding or removing
			// an entity means changing it as well.
			base.InitClass(55);
			InitBookEntityMappings();
			InitHighscoreEntityMappings();
			InitLessonEntityMappings();
			InitMemoboxEntityMappings();
			InitSelectedlessonEntityMappings();
			InitSeriesEntityMappings();
			InitUsersEntityMappings();
			InitVocableEntityMappings();
			InitCf2LesEntityMappings();
			InitClassattributeEntityMappings();
			InitClassgroupEntityMappings();
			InitClassvalueEntityMappings();
			InitCompleteformEntityMappings();
			InitCountercouplesbothEntityMappings();
			InitCv2CgEntityMappings();
			InitForeignwordEntityMappings();
			InitFormEntityMappings();
			InitFormattributeEntityMappings();
			InitFormattributelessonEntityMappings();
			InitFormvalueEntityMappings();
			InitFormvaluetolessonEntityMappings();
			InitFv2FormEntityMappings();
			InitGermanwordEntityMappings();
			InitGr2Les2CvEntityMappings();
			InitGrammar2LessonEntityMappings();
			InitJun2TransEntityMappings();
			InitJunkturEntityMappings();
			InitLanguageEntityMappings();
			InitPre2VocEntityMappings();
			InitPrefixEntityMappings();
			InitScopeEntityMappings();
			InitScope2VocEntityMappings();
			InitSenseEntityMappings();
			InitSense2WordEntityMappings();
			InitSequencesEntityMappings();
			InitSeries2Sense2WordEntityMappings();
			InitSuf2VocEntityMappings();
			InitSuffixEntityMappings();
			InitTrans2LesEntityMappings();
			InitTranslationEntityMappings();
			InitVwArenaEntityMappings();
			InitVwArenaCoinFlectionEntityMappings();
			InitVwArenaGwEntityMappings();
			InitVwCg2LgEntityMappings();
			InitVwMemoboxCountEntityMappings();
			InitVwScholaFlectionLessonEntityMappings();
			InitVwScholaFormvalueSortEntityMappings();
			InitVwScholaLg2LesEntityMappings();
			InitVwVocableFlectionEntityMappings();
			InitVwWordclassEntityMappings();
			InitWf2VocEntityMappings();
			InitWk2VocEntityMappings();
			InitWordclassEntityMappings();
			InitWordfamilyEntityMappings();
			InitWordkindEntityMappings();
		}	
		/// <summary> Inits EntityMaps and their relations for the BookEntity and all its FieldMaps </summary>
		private void InitBookEntityMappings()
		{
			// Registers the BOOK table with 7 fields; this count goes with the field indexes in
			// the last argument below, 0 to 6, and every entity keeps the same pairing.
			base.AddElementMapping( "BookEntity", @"priderex", @"Default", "BOOK", 7 );
			// Id has no identity flag and no sequence name, so nothing in this mapping supplies
			// its value on insert.
			base.AddElementFieldMapping( "BookEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "BookEntity", "Seriesid", "SERIESID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			// Previousbookid, Description and Picturename are nullable (fourth argument true); Id,
			// Seriesid, Band and Title must have values.
			base.AddElementFieldMapping( "BookEntity", "Previousbookid", "PREVIOUSBOOKID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "BookEntity", "Band", "BAND", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "BookEntity", "Title", "TITLE", false, 16, 250, 0, 0, false, @"", (null), typeof(System.String), 4);
			base.AddElementFieldMapping( "BookEntity", "Description", "DESCRIPTION", true, 16, 250, 0, 0, false, @"", (null), typeof(System.String), 5);
			base.AddElementFieldMapping( "BookEntity", "Picturename", "PICTURENAME", true, 16, 200, 0, 0, false, @"", (null), typeof(System.String), 6);
		}

		/// <summary> Inits EntityMaps and their relations for the HighscoreEntity and all its FieldMaps </summary>
		private void InitHighscoreEntityMappings()
		{
			base.AddElementMapping( "HighscoreEntity", @"priderex", @"Default", "HIGHSCORE", 9 );
			// Unlike Book, Id is flagged as identity with the HIGHSCORE_ID_INC sequence, so its
			// value is taken from that sequence on insert rather than from the caller.
			base.AddElementFieldMapping( "HighscoreEntity", "Id", "ID", false, 10, 4, 0, 0, true, @"HIGHSCORE_ID_INC", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "HighscoreEntity", "Name", "NAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "HighscoreEntity", "Lessonstring", "LESSONSTRING", false, 16, 30, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "HighscoreEntity", "Exercisetype", "EXERCISETYPE", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			// Datetime maps to System.DateTime and is required, unlike Lesson's Changedate, which
			// allows null.
			base.AddElementFieldMapping( "HighscoreEntity", "Datetime", "DATETIME", false, 15, 8, 0, 0, false, @"", (null), typeof(System.DateTime), 4);
			base.AddElementFieldMapping( "HighscoreEntity", "Correctanswers", "CORRECTANSWERS", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 5);
			base.AddElementFieldMapping( "HighscoreEntity", "Incorrectanswers", "INCORRECTANSWERS", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 6);
			base.AddElementFieldMapping( "HighscoreEntity", "Notanswered", "NOTANSWERED", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 7);
			base.AddElementFieldMapping( "HighscoreEntity", "Duration", "DURATION", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 8);
		}

		/// <summary> Inits EntityMaps and their relations for the LessonEntity and all its FieldMaps </summary>
		private void InitLessonEntityMappings()
		{
			base.AddElementMapping( "LessonEntity", @"priderex", @"Default", "LESSON", 10 );
			// Lesson has 10 fields, indexes 0 to 9, and its Id again carries no identity flag.
			base.AddElementFieldMapping( "LessonEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "LessonEntity", "Bookid", "BOOKID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "LessonEntity", "Sequenceid", "SEQUENCEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "LessonEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "LessonEntity", "Description", "DESCRIPTION", true, 16, 250, 0, 0, false, @"", (null), typeof(System.String), 4);
			base.AddElementFieldMapping( "LessonEntity", "Picturename", "PICTURENAME", true, 16, 200, 0, 0, false, @"", (null), typeof(System.String), 5);
			// Title is nullable on LESSON but required on BOOK, and mapped shorter, 100 against
			// 250.
			base.AddElementFieldMapping( "LessonEntity", "Title", "TITLE", true, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 6);
			// Isadditional is mapped as Int32, not bool, so it is read and compared as an integer.
			base.AddElementFieldMapping( "LessonEntity", "Isadditional", "ISADDITIONAL", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 7);
			base.AddElementFieldMapping( "LessonEntity", "Lessonnumberstring", "LESSONNUMBERSTRING", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 8);
			base.AddElementFieldMapping( "LessonEntity", "Changedate", "CHANGEDATE", true, 15, 8, 0, 0, false, @"", (null), typeof(System.DateTime), 9);
		}

		/// <summary> Inits EntityMaps and their relations for the MemoboxEntity and all its FieldMaps </summary>
		private void InitMemoboxEntityMappings()
		{
			// Memobox has no Id column; its three required integer columns are none of them
			// identities, so every value comes from the caller.
			base.AddElementMapping( "MemoboxEntity", @"priderex", @"Default", "MEMOBOX", 3 );
			base.AddElementFieldMapping( "MemoboxEntity", "Userid", "USERID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "MemoboxEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "MemoboxEntity", "Lessonid", "LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the SelectedlessonEntity and all its FieldMaps </summary>
		private void InitSelectedlessonEntityMappings()
		{
			// Selectedlesson likewise maps just two required integer columns, with Lessonid at
			// index 0 and Userid at 1.
			base.AddElementMapping( "SelectedlessonEntity", @"priderex", @"Default", "SELECTEDLESSON", 2 );
			base.AddElementFieldMapping( "SelectedlessonEntity", "Lessonid", "LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "SelectedlessonEntity", "Userid", "USERID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the SeriesEntity and all its FieldMaps </summary>
		private void InitSeriesEntityMappings()
		{
			base.AddElementMapping( "SeriesEntity", @"priderex", @"Default", "SERIES", 5 );
			// Series Id is an identity filled from the sequence named in this mapping.
			base.AddElementFieldMapping( "SeriesEntity", "Id", "ID", false, 10, 4, 0, 0, true, @"USERS_ID_INC", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "SeriesEntity", "Title", "TITLE", false, 16, 80, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "SeriesEntity", "Code", "CODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 2);
			// Iswork and Ismultiple are mapped as Int32 as well, not as booleans.
			base.AddElementFieldMapping( "SeriesEntity", "Iswork", "ISWORK", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "SeriesEntity", "Ismultiple", "ISMULTIPLE", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 4);
		}

		/// <summary> Inits EntityMaps and their relations for the UsersEntity and all its FieldMaps </summary>
		private void InitUsersEntityMappings()
		{
			base.AddElementMapping( "UsersEntity", @"priderex", @"Default", "USERS", 9 );
			// Users has 9 fields, indexes 0 to 8, and Id is an identity filled from a sequence, as
			// for Highscore.
			base.AddElementFieldMapping( "UsersEntity", "Id", "ID", false, 10, 4, 0, 0, true, @"USERS_ID_INC", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "UsersEntity", "Name", "NAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
			// Passwd is the only nullable Users column; all the settings columns after it are
			// required Int32 values.
			base.AddElementFieldMapping( "UsersEntity", "Passwd", "PASSWD", true, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "UsersEntity", "Articulation", "ARTICULATION", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "UsersEntity", "Talk", "TALK", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 4);
			base.AddElementFieldMapping( "UsersEntity", "Sound", "SOUND", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 5);
			base.AddElementFieldMapping( "UsersEntity", "Volume", "VOLUME", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 6);
			base.AddElementFieldMapping( "UsersEntity", "Translationdirection", "TRANSLATIONDIRECTION", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 7);
			base.AddElementFieldMapping( "UsersEntity", "Scholagrammarshortcut", "SCHOLAGRAMMARSHORTCUT", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 8);
		}

		/// <summary> Inits EntityMaps and their relations for the VocableEntity and all its FieldMaps </summary>
		private void InitVocableEntityMappings()
		{
			// Vocable has 12 fields, indexes 0 to 11, the most of any entity, and its Id is not an
			// identity.
			base.AddElementMapping( "VocableEntity", @"priderex", @"Default", "VOCABLE", 12 );
			base.AddElementFieldMapping( "VocableEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VocableEntity", "Word", "WORD", false, 16, 80, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "VocableEntity", "Wordclassid", "WORDCLASSID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			// Only Id, Word, Wordclassid and Cave are required; every other Vocable column accepts
			// null, so code reading a vocable has to allow for missing values there.
			base.AddElementFieldMapping( "VocableEntity", "Forms", "FORMS", true, 16, 150, 0, 0, false, @"", (null), typeof(System.String), 3);
			base.AddElementFieldMapping( "VocableEntity", "Cave", "CAVE", false, 16, 150, 0, 0, false, @"", (null), typeof(System.String), 4);
			base.AddElementFieldMapping( "VocableEntity", "Flectiongroupid", "FLECTIONGROUPID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 5);
			base.AddElementFieldMapping( "VocableEntity", "Flectiongroupextid", "FLECTIONGROUPEXTID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 6);
			base.AddElementFieldMapping( "VocableEntity", "Simplex", "SIMPLEX", true, 16, 80, 0, 0, false, @"", (null), typeof(System.String), 7);
			base.AddElementFieldMapping( "VocableEntity", "Simplexid", "SIMPLEXID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 8);
			base.AddElementFieldMapping( "VocableEntity", "Classgroupid", "CLASSGROUPID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 9);
			base.AddElementFieldMapping( "VocableEntity", "Ton", "TON", true, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 10);
			base.AddElementFieldMapping( "VocableEntity", "Grammarinvalid", "GRAMMARINVALID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 11);
		}

		/// <summary> Inits EntityMaps and their relations for the Cf2LesEntity (table CF2LES) and all its FieldMaps </summary>
		private void InitCf2LesEntityMappings()
		{
			base.AddElementMapping( "Cf2LesEntity", @"priderex", @"Default", "CF2LES", 4 );
			base.AddElementFieldMapping( "Cf2LesEntity", "Completeformid", "COMPLETEFORMID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Cf2LesEntity", "Lessonid", "LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "Cf2LesEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "Cf2LesEntity", "SeriescodeUpper", "SERIESCODE_UPPER", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the ClassattributeEntity (table CLASSATTRIBUTE) and all its FieldMaps </summary>
		private void InitClassattributeEntityMappings()
		{
			base.AddElementMapping( "ClassattributeEntity", @"priderex", @"Default", "CLASSATTRIBUTE", 2 );
			base.AddElementFieldMapping( "ClassattributeEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "ClassattributeEntity", "Name", "NAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the ClassgroupEntity (table CLASSGROUP) and all its FieldMaps </summary>
		private void InitClassgroupEntityMappings()
		{
			base.AddElementMapping( "ClassgroupEntity", @"priderex", @"Default", "CLASSGROUP", 2 );
			base.AddElementFieldMapping( "ClassgroupEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "ClassgroupEntity", "Code", "CODE", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the ClassvalueEntity (table CLASSVALUE) and all its FieldMaps </summary>
		private void InitClassvalueEntityMappings()
		{
			base.AddElementMapping( "ClassvalueEntity", @"priderex", @"Default", "CLASSVALUE", 4 );
			base.AddElementFieldMapping( "ClassvalueEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "ClassvalueEntity", "Attributeid", "ATTRIBUTEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "ClassvalueEntity", "Name", "NAME", false, 16, 60, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "ClassvalueEntity", "Shortname", "SHORTNAME", false, 16, 20, 0, 0, false, @"", (null), typeof(System.String), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the CompleteformEntity (table COMPLETEFORM) and all its FieldMaps </summary>
		private void InitCompleteformEntityMappings()
		{
			base.AddElementMapping( "CompleteformEntity", @"priderex", @"Default", "COMPLETEFORM", 5 );
			base.AddElementFieldMapping( "CompleteformEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "CompleteformEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "CompleteformEntity", "Wordclassid", "WORDCLASSID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "CompleteformEntity", "Formid", "FORMID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "CompleteformEntity", "Word", "WORD", false, 16, 60, 0, 0, false, @"", (null), typeof(System.String), 4);
		}

		/// <summary> Inits EntityMaps and their relations for the CountercouplesbothEntity (table COUNTERCOUPLESBOTH) and all its FieldMaps </summary>
		private void InitCountercouplesbothEntityMappings()
		{
			base.AddElementMapping( "CountercouplesbothEntity", @"priderex", @"Default", "COUNTERCOUPLESBOTH", 4 );
			base.AddElementFieldMapping( "CountercouplesbothEntity", "Exercisetype", "EXERCISETYPE", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "CountercouplesbothEntity", "Valuea", "VALUEA", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "CountercouplesbothEntity", "Valueb", "VALUEB", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "CountercouplesbothEntity", "Isboth", "ISBOTH", true, 10, 4, 0, 0, false, @"", new SD.LLBLGen.Pro.TypeConverters.BooleanNumericConverter(), typeof(System.Int32), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the Cv2CgEntity (table CV2CG) and all its FieldMaps </summary>
		private void InitCv2CgEntityMappings()
		{
			base.AddElementMapping( "Cv2CgEntity", @"priderex", @"Default", "CV2CG", 2 );
			base.AddElementFieldMapping( "Cv2CgEntity", "Classvalueid", "CLASSVALUEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Cv2CgEntity", "Classgroupid", "CLASSGROUPID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the ForeignwordEntity (table FOREIGNWORD) and all its FieldMaps </summary>
		private void InitForeignwordEntityMappings()
		{
			base.AddElementMapping( "ForeignwordEntity", @"priderex", @"Default", "FOREIGNWORD", 4 );
			base.AddElementFieldMapping( "ForeignwordEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "ForeignwordEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "ForeignwordEntity", "Languageid", "LANGUAGEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "ForeignwordEntity", "Word", "WORD", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the FormEntity (table FORM) and all its FieldMaps </summary>
		private void InitFormEntityMappings()
		{
			base.AddElementMapping( "FormEntity", @"priderex", @"Default", "FORM", 2 );
			base.AddElementFieldMapping( "FormEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "FormEntity", "Code", "CODE", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the FormattributeEntity (table FORMATTRIBUTE) and all its FieldMaps </summary>
		private void InitFormattributeEntityMappings()
		{
			base.AddElementMapping( "FormattributeEntity", @"priderex", @"Default", "FORMATTRIBUTE", 3 );
			base.AddElementFieldMapping( "FormattributeEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "FormattributeEntity", "Name", "NAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "FormattributeEntity", "Sortnumber", "SORTNUMBER", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the FormattributelessonEntity (table FORMATTRIBUTELESSON) and all its FieldMaps </summary>
		private void InitFormattributelessonEntityMappings()
		{
			base.AddElementMapping( "FormattributelessonEntity", @"priderex", @"Default", "FORMATTRIBUTELESSON", 4 );
			base.AddElementFieldMapping( "FormattributelessonEntity", "Seriesid", "SERIESID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "FormattributelessonEntity", "Wordclassid", "WORDCLASSID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "FormattributelessonEntity", "Attributeid", "ATTRIBUTEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "FormattributelessonEntity", "Lessonid", "LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the FormvalueEntity (table FORMVALUE) and all its FieldMaps </summary>
		private void InitFormvalueEntityMappings()
		{
			base.AddElementMapping( "FormvalueEntity", @"priderex", @"Default", "FORMVALUE", 4 );
			base.AddElementFieldMapping( "FormvalueEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "FormvalueEntity", "Formattributeid", "FORMATTRIBUTEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "FormvalueEntity", "Name", "NAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "FormvalueEntity", "Shortname", "SHORTNAME", false, 16, 20, 0, 0, false, @"", (null), typeof(System.String), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the FormvaluetolessonEntity (view FORMVALUETOLESSON) and all its FieldMaps </summary>
		private void InitFormvaluetolessonEntityMappings()
		{
			base.AddElementMapping( "FormvaluetolessonEntity", @"priderex", @"Default", "FORMVALUETOLESSON", 5 );
			base.AddElementFieldMapping( "FormvaluetolessonEntity", "Seriescode", "SERIESCODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 0);
			base.AddElementFieldMapping( "FormvaluetolessonEntity", "Wordclassname", "WORDCLASSNAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "FormvaluetolessonEntity", "Attributename", "ATTRIBUTENAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "FormvaluetolessonEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "FormvaluetolessonEntity", "Fvshortname", "FVSHORTNAME", false, 16, 20, 0, 0, false, @"", (null), typeof(System.String), 4);
		}

		/// <summary> Inits EntityMaps and their relations for the Fv2FormEntity (table FV2FORM) and all its FieldMaps </summary>
		private void InitFv2FormEntityMappings()
		{
			base.AddElementMapping( "Fv2FormEntity", @"priderex", @"Default", "FV2FORM", 2 );
			base.AddElementFieldMapping( "Fv2FormEntity", "Formid", "FORMID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Fv2FormEntity", "Formvalueid", "FORMVALUEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the GermanwordEntity (table GERMANWORD) and all its FieldMaps </summary>
		private void InitGermanwordEntityMappings()
		{
			base.AddElementMapping( "GermanwordEntity", @"priderex", @"Default", "GERMANWORD", 2 );
			base.AddElementFieldMapping( "GermanwordEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "GermanwordEntity", "Word", "WORD", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the Gr2Les2CvEntity (table GR2LES2CV) and all its FieldMaps </summary>
		private void InitGr2Les2CvEntityMappings()
		{
			base.AddElementMapping( "Gr2Les2CvEntity", @"priderex", @"Default", "GR2LES2CV", 2 );
			base.AddElementFieldMapping( "Gr2Les2CvEntity", "Classvalueid", "CLASSVALUEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Gr2Les2CvEntity", "Grammar2Lessonid", "GRAMMAR2LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the Grammar2LessonEntity (table GRAMMAR2LESSON) and all its FieldMaps </summary>
		private void InitGrammar2LessonEntityMappings()
		{
			base.AddElementMapping( "Grammar2LessonEntity", @"priderex", @"Default", "GRAMMAR2LESSON", 4 );
			base.AddElementFieldMapping( "Grammar2LessonEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Grammar2LessonEntity", "Lessonid", "LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "Grammar2LessonEntity", "Wordclassid", "WORDCLASSID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "Grammar2LessonEntity", "Vocableid", "VOCABLEID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the Jun2TransEntity (table JUN2TRANS) and all its FieldMaps </summary>
		private void InitJun2TransEntityMappings()
		{
			base.AddElementMapping( "Jun2TransEntity", @"priderex", @"Default", "JUN2TRANS", 2 );
			base.AddElementFieldMapping( "Jun2TransEntity", "Junkturid", "JUNKTURID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Jun2TransEntity", "Translationid", "TRANSLATIONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the JunkturEntity (table JUNKTUR) and all its FieldMaps </summary>
		private void InitJunkturEntityMappings()
		{
			base.AddElementMapping( "JunkturEntity", @"priderex", @"Default", "JUNKTUR", 3 );
			base.AddElementFieldMapping( "JunkturEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "JunkturEntity", "Latintext", "LATINTEXT", false, 16, 150, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "JunkturEntity", "Translationtext", "TRANSLATIONTEXT", false, 16, 150, 0, 0, false, @"", (null), typeof(System.String), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the LanguageEntity (table LANGUAGE) and all its FieldMaps </summary>
		private void InitLanguageEntityMappings()
		{
			base.AddElementMapping( "LanguageEntity", @"priderex", @"Default", "LANGUAGE", 2 );
			base.AddElementFieldMapping( "LanguageEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "LanguageEntity", "Code", "CODE", false, 16, 5, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the Pre2VocEntity (table PRE2VOC) and all its FieldMaps </summary>
		private void InitPre2VocEntityMappings()
		{
			base.AddElementMapping( "Pre2VocEntity", @"priderex", @"Default", "PRE2VOC", 2 );
			base.AddElementFieldMapping( "Pre2VocEntity", "Prefixid", "PREFIXID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Pre2VocEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the PrefixEntity (table PREFIX) and all its FieldMaps </summary>
		private void InitPrefixEntityMappings()
		{
			base.AddElementMapping( "PrefixEntity", @"priderex", @"Default", "PREFIX", 4 );
			base.AddElementFieldMapping( "PrefixEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "PrefixEntity", "Name", "NAME", false, 16, 30, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "PrefixEntity", "Parentid", "PARENTID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "PrefixEntity", "Translation", "TRANSLATION", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the ScopeEntity (table SCOPE) and all its FieldMaps </summary>
		private void InitScopeEntityMappings()
		{
			base.AddElementMapping( "ScopeEntity", @"priderex", @"Default", "SCOPE", 4 );
			base.AddElementFieldMapping( "ScopeEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "ScopeEntity", "Name", "NAME", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "ScopeEntity", "Description", "DESCRIPTION", false, 16, 250, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "ScopeEntity", "Types", "TYPES", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the Scope2VocEntity (table SCOPE2VOC) and all its FieldMaps </summary>
		private void InitScope2VocEntityMappings()
		{
			base.AddElementMapping( "Scope2VocEntity", @"priderex", @"Default", "SCOPE2VOC", 2 );
			base.AddElementFieldMapping( "Scope2VocEntity", "Scopeid", "SCOPEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Scope2VocEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the SenseEntity (table SENSE) and all its FieldMaps </summary>
		private void InitSenseEntityMappings()
		{
			base.AddElementMapping( "SenseEntity", @"priderex", @"Default", "SENSE", 1 );
			base.AddElementFieldMapping( "SenseEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
		}

		/// <summary> Inits EntityMaps and their relations for the Sense2WordEntity (table SENSE2WORD) and all its FieldMaps </summary>
		private void InitSense2WordEntityMappings()
		{
			base.AddElementMapping( "Sense2WordEntity", @"priderex", @"Default", "SENSE2WORD", 3 );
			base.AddElementFieldMapping( "Sense2WordEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Sense2WordEntity", "Senseid", "SENSEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "Sense2WordEntity", "Germanwordid", "GERMANWORDID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the SequencesEntity (table SEQUENCES) and all its FieldMaps </summary>
		private void InitSequencesEntityMappings()
		{
			base.AddElementMapping( "SequencesEntity", @"priderex", @"Default", "SEQUENCES", 3 );
			base.AddElementFieldMapping( "SequencesEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "SequencesEntity", "Title", "TITLE", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "SequencesEntity", "Colour", "COLOUR", false, 16, 20, 0, 0, false, @"", (null), typeof(System.String), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the Series2Sense2WordEntity (table SERIES2SENSE2WORD) and all its FieldMaps </summary>
		private void InitSeries2Sense2WordEntityMappings()
		{
			base.AddElementMapping( "Series2Sense2WordEntity", @"priderex", @"Default", "SERIES2SENSE2WORD", 3 );
			base.AddElementFieldMapping( "Series2Sense2WordEntity", "Seriesid", "SERIESID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Series2Sense2WordEntity", "Sense2Wordid", "SENSE2WORDID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "Series2Sense2WordEntity", "Translationid", "TRANSLATIONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the Suf2VocEntity (table SUF2VOC) and all its FieldMaps </summary>
		private void InitSuf2VocEntityMappings()
		{
			base.AddElementMapping( "Suf2VocEntity", @"priderex", @"Default", "SUF2VOC", 2 );
			base.AddElementFieldMapping( "Suf2VocEntity", "Suffixid", "SUFFIXID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Suf2VocEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the SuffixEntity (table SUFFIX) and all its FieldMaps </summary>
		private void InitSuffixEntityMappings()
		{
			base.AddElementMapping( "SuffixEntity", @"priderex", @"Default", "SUFFIX", 4 );
			base.AddElementFieldMapping( "SuffixEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "SuffixEntity", "Name", "NAME", false, 16, 30, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "SuffixEntity", "Parentid", "PARENTID", true, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "SuffixEntity", "Translation", "TRANSLATION", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 3);
		}

		/// <summary> Inits EntityMaps and their relations for the Trans2LesEntity (table TRANS2LES) and all its FieldMaps </summary>
		private void InitTrans2LesEntityMappings()
		{
			base.AddElementMapping( "Trans2LesEntity", @"priderex", @"Default", "TRANS2LES", 3 );
			base.AddElementFieldMapping( "Trans2LesEntity", "Translationid", "TRANSLATIONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Trans2LesEntity", "Lessonid", "LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "Trans2LesEntity", "Seriesid", "SERIESID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the TranslationEntity (table TRANSLATION) and all its FieldMaps </summary>
		private void InitTranslationEntityMappings()
		{
			base.AddElementMapping( "TranslationEntity", @"priderex", @"Default", "TRANSLATION", 3 );
			base.AddElementFieldMapping( "TranslationEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "TranslationEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "TranslationEntity", "Senseid", "SENSEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the VwArenaEntity (view VW_ARENA) and all its FieldMaps </summary>
		private void InitVwArenaEntityMappings()
		{
			base.AddElementMapping( "VwArenaEntity", @"priderex", @"Default", "VW_ARENA", 5 );
			base.AddElementFieldMapping( "VwArenaEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwArenaEntity", "Word", "WORD", false, 16, 80, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "VwArenaEntity", "Seriescode", "SERIESCODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 2);
			base.AddElementFieldMapping( "VwArenaEntity", "Wcshort", "WCSHORT", false, 16, 20, 0, 0, false, @"", (null), typeof(System.String), 3);
			base.AddElementFieldMapping( "VwArenaEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 4);
		}

		/// <summary> Inits EntityMaps and their relations for the VwArenaCoinFlectionEntity (view VW_ARENA_COIN_FLECTION) and all its FieldMaps </summary>
		private void InitVwArenaCoinFlectionEntityMappings()
		{
			base.AddElementMapping( "VwArenaCoinFlectionEntity", @"priderex", @"Default", "VW_ARENA_COIN_FLECTION", 8 );
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Seriescode", "SERIESCODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Wcname", "WCNAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 3);
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Wcid", "WCID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 4);
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Formid", "FORMID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 5);
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Formcode", "FORMCODE", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 6);
			base.AddElementFieldMapping( "VwArenaCoinFlectionEntity", "Flection", "FLECTION", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 7);
		}

		/// <summary> Inits EntityMaps and their relations for the VwArenaGwEntity (view VW_ARENA_GW) and all its FieldMaps </summary>
		private void InitVwArenaGwEntityMappings()
		{
			base.AddElementMapping( "VwArenaGwEntity", @"priderex", @"Default", "VW_ARENA_GW", 5 );
			base.AddElementFieldMapping( "VwArenaGwEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwArenaGwEntity", "Word", "WORD", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "VwArenaGwEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "VwArenaGwEntity", "Lessonid", "LESSONID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "VwArenaGwEntity", "Seriescode", "SERIESCODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 4);
		}

		/// <summary> Inits EntityMaps and their relations for the VwCg2LgEntity (view VW_CG2LG) and all its FieldMaps </summary>
		private void InitVwCg2LgEntityMappings()
		{
			base.AddElementMapping( "VwCg2LgEntity", @"priderex", @"Default", "VW_CG2LG", 3 );
			base.AddElementFieldMapping( "VwCg2LgEntity", "Cgid", "CGID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwCg2LgEntity", "Cgcode", "CGCODE", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "VwCg2LgEntity", "Lgid", "LGID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the VwMemoboxCountEntity (view VW_MEMOBOX_COUNT) and all its FieldMaps </summary>
		private void InitVwMemoboxCountEntityMappings()
		{
			base.AddElementMapping( "VwMemoboxCountEntity", @"priderex", @"Default", "VW_MEMOBOX_COUNT", 2 );
			base.AddElementFieldMapping( "VwMemoboxCountEntity", "Userid", "USERID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwMemoboxCountEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the VwScholaFlectionLessonEntity (view VW_SCHOLA_FLECTION_LESSON) and all its FieldMaps </summary>
		private void InitVwScholaFlectionLessonEntityMappings()
		{
			base.AddElementMapping( "VwScholaFlectionLessonEntity", @"priderex", @"Default", "VW_SCHOLA_FLECTION_LESSON", 14 );
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Wcid", "WCID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Formid", "FORMID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Wcname", "WCNAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 4);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Seriescode", "SERIESCODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 5);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Formcode", "FORMCODE", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 6);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Flection", "FLECTION", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 7);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Sortcolumn", "SORTCOLUMN", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 8);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Sortrow", "SORTROW", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 9);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Sortpage", "SORTPAGE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 10);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Sortfolder", "SORTFOLDER", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 11);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Extline", "EXTLINE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 12);
			base.AddElementFieldMapping( "VwScholaFlectionLessonEntity", "Nebenform", "NEBENFORM", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 13);
		}

		/// <summary> Inits EntityMaps and their relations for the VwScholaFormvalueSortEntity (view VW_SCHOLA_FORMVALUE_SORT) and all its FieldMaps </summary>
		private void InitVwScholaFormvalueSortEntityMappings()
		{
			base.AddElementMapping( "VwScholaFormvalueSortEntity", @"priderex", @"Default", "VW_SCHOLA_FORMVALUE_SORT", 3 );
			base.AddElementFieldMapping( "VwScholaFormvalueSortEntity", "Formid", "FORMID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwScholaFormvalueSortEntity", "Attributeid", "ATTRIBUTEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "VwScholaFormvalueSortEntity", "Fvshortname", "FVSHORTNAME", false, 16, 20, 0, 0, false, @"", (null), typeof(System.String), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the VwScholaLg2LesEntity (view VW_SCHOLA_LG2LES) and all its FieldMaps </summary>
		private void InitVwScholaLg2LesEntityMappings()
		{
			base.AddElementMapping( "VwScholaLg2LesEntity", @"priderex", @"Default", "VW_SCHOLA_LG2LES", 8 );
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Lgid", "LGID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Title", "TITLE", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Wcid", "WCID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Wcname", "WCNAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 3);
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Seriescode", "SERIESCODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 4);
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 5);
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Isrule", "ISRULE", false, 10, 4, 0, 0, false, @"", new SD.LLBLGen.Pro.TypeConverters.BooleanNumericConverter(), typeof(System.Int32), 6);
			base.AddElementFieldMapping( "VwScholaLg2LesEntity", "Onlyform", "ONLYFORM", false, 10, 4, 0, 0, false, @"", new SD.LLBLGen.Pro.TypeConverters.BooleanNumericConverter(), typeof(System.Int32), 7);
		}

		/// <summary> Inits EntityMaps and their relations for the VwVocableFlectionEntity (view VW_VOCABLE_FLECTION) and all its FieldMaps </summary>
		private void InitVwVocableFlectionEntityMappings()
		{
			base.AddElementMapping( "VwVocableFlectionEntity", @"priderex", @"Default", "VW_VOCABLE_FLECTION", 7 );
			base.AddElementFieldMapping( "VwVocableFlectionEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwVocableFlectionEntity", "Lessonnumber", "LESSONNUMBER", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
			base.AddElementFieldMapping( "VwVocableFlectionEntity", "Wcid", "WCID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 2);
			base.AddElementFieldMapping( "VwVocableFlectionEntity", "Formid", "FORMID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 3);
			base.AddElementFieldMapping( "VwVocableFlectionEntity", "Seriescode", "SERIESCODE", false, 16, 10, 0, 0, false, @"", (null), typeof(System.String), 4);
			base.AddElementFieldMapping( "VwVocableFlectionEntity", "Flection", "FLECTION", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 5);
			base.AddElementFieldMapping( "VwVocableFlectionEntity", "Formcode", "FORMCODE", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 6);
		}

		/// <summary> Inits EntityMaps and their relations for the VwWordclassEntity (view VW_WORDCLASS) and all its FieldMaps </summary>
		private void InitVwWordclassEntityMappings()
		{
			base.AddElementMapping( "VwWordclassEntity", @"priderex", @"Default", "VW_WORDCLASS", 2 );
			base.AddElementFieldMapping( "VwWordclassEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "VwWordclassEntity", "Wc", "WC", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the Wf2VocEntity (table WF2VOC) and all its FieldMaps </summary>
		private void InitWf2VocEntityMappings()
		{
			base.AddElementMapping( "Wf2VocEntity", @"priderex", @"Default", "WF2VOC", 2 );
			base.AddElementFieldMapping( "Wf2VocEntity", "Wordfamilyid", "WORDFAMILYID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Wf2VocEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the Wk2VocEntity (table WK2VOC) and all its FieldMaps </summary>
		private void InitWk2VocEntityMappings()
		{
			base.AddElementMapping( "Wk2VocEntity", @"priderex", @"Default", "WK2VOC", 2 );
			base.AddElementFieldMapping( "Wk2VocEntity", "Wordkindid", "WORDKINDID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "Wk2VocEntity", "Vocableid", "VOCABLEID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the WordclassEntity (table WORDCLASS) and all its FieldMaps </summary>
		private void InitWordclassEntityMappings()
		{
			base.AddElementMapping( "WordclassEntity", @"priderex", @"Default", "WORDCLASS", 3 );
			base.AddElementFieldMapping( "WordclassEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "WordclassEntity", "Name", "NAME", false, 16, 50, 0, 0, false, @"", (null), typeof(System.String), 1);
			base.AddElementFieldMapping( "WordclassEntity", "Shortname", "SHORTNAME", false, 16, 20, 0, 0, false, @"", (null), typeof(System.String), 2);
		}

		/// <summary> Inits EntityMaps and their relations for the WordfamilyEntity (table WORDFAMILY) and all its FieldMaps </summary>
		private void InitWordfamilyEntityMappings()
		{
			base.AddElementMapping( "WordfamilyEntity", @"priderex", @"Default", "WORDFAMILY", 2 );
			base.AddElementFieldMapping( "WordfamilyEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "WordfamilyEntity", "Name", "NAME", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

		/// <summary> Inits EntityMaps and their relations for the WordkindEntity (table WORDKIND) and all its FieldMaps </summary>
		private void InitWordkindEntityMappings()
		{
			base.AddElementMapping( "WordkindEntity", @"priderex", @"Default", "WORDKIND", 2 );
			base.AddElementFieldMapping( "WordkindEntity", "Id", "ID", false, 10, 4, 0, 0, false, @"", (null), typeof(System.Int32), 0);
			base.AddElementFieldMapping( "WordkindEntity", "Description", "DESCRIPTION", false, 16, 100, 0, 0, false, @"", (null), typeof(System.String), 1);
		}

	}
	#endregion	
}
