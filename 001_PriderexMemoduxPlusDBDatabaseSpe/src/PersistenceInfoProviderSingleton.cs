/*
 * Holds the table and column mapping for the eight entities, built once and shared by every
 * DataAccessAdapter through GetInstance. The static constructor creates a single
 * PersistenceInfoProviderCore, whose constructor sizes the base provider for eight elements and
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
			// The 8 matches the eight Init...EntityMappings calls that follow; adding or removing
			// an entity means changing it as well.
			base.InitClass(8);
			InitBookEntityMappings();
			InitHighscoreEntityMappings();
			InitLessonEntityMappings();
			InitMemoboxEntityMappings();
			InitSelectedlessonEntityMappings();
			InitSeriesEntityMappings();
			InitUsersEntityMappings();
			InitVocableEntityMappings();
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

	}
	#endregion	
}
