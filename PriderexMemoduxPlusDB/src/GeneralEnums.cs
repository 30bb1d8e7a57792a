using System;

namespace Priderex.MemoduxPlus.DB
{
	// Enums for HierarchyType TargetPerEntity
	/// <summary>Element Creation Type enum for TargetPerEntity. All Entities in this assembly are returned in this one enum.</summary>
	public enum EntityType
	{
		/// <summary>Element 'BookEntity'.<br/></summary>
		BookEntity,
		/// <summary>Element 'HighscoreEntity'.<br/></summary>
		HighscoreEntity,
		/// <summary>Element 'LessonEntity'.<br/></summary>
		LessonEntity,
		/// <summary>Element 'MemoboxEntity'.<br/></summary>
		MemoboxEntity,
		/// <summary>Element 'SelectedlessonEntity'.<br/></summary>
		SelectedlessonEntity,
		/// <summary>Element 'SeriesEntity'.<br/></summary>
		SeriesEntity,
		/// <summary>Element 'UsersEntity'.<br/></summary>
		UsersEntity,
		/// <summary>Element 'VocableEntity'.<br/></summary>
		VocableEntity,
		/// <summary>Element 'Cf2LesEntity'.<br/></summary>
		Cf2LesEntity,
		/// <summary>Element 'ClassattributeEntity'.<br/></summary>
		ClassattributeEntity,
		/// <summary>Element 'ClassgroupEntity'.<br/></summary>
		ClassgroupEntity,
		/// <summary>Element 'ClassvalueEntity'.<br/></summary>
		ClassvalueEntity,
		/// <summary>Element 'CompleteformEntity'.<br/></summary>
		CompleteformEntity,
		/// <summary>Element 'CountercouplesbothEntity'.<br/></summary>
		CountercouplesbothEntity,
		/// <summary>Element 'Cv2CgEntity'.<br/></summary>
		Cv2CgEntity,
		/// <summary>Element 'ForeignwordEntity'.<br/></summary>
		ForeignwordEntity,
		/// <summary>Element 'FormEntity'.<br/></summary>
		FormEntity,
		/// <summary>Element 'FormattributeEntity'.<br/></summary>
		FormattributeEntity,
		/// <summary>Element 'FormattributelessonEntity'.<br/></summary>
		FormattributelessonEntity,
		/// <summary>Element 'FormvalueEntity'.<br/></summary>
		FormvalueEntity,
		/// <summary>Element 'FormvaluetolessonEntity'.<br/></summary>
		FormvaluetolessonEntity,
		/// <summary>Element 'Fv2FormEntity'.<br/></summary>
		Fv2FormEntity,
		/// <summary>Element 'GermanwordEntity'.<br/></summary>
		GermanwordEntity,
		/// <summary>Element 'Gr2Les2CvEntity'.<br/></summary>
		Gr2Les2CvEntity,
		/// <summary>Element 'Grammar2LessonEntity'.<br/></summary>
		Grammar2LessonEntity,
		/// <summary>Element 'Jun2TransEntity'.<br/></summary>
		Jun2TransEntity,
		/// <summary>Element 'JunkturEntity'.<br/></summary>
		JunkturEntity,
		/// <summary>Element 'LanguageEntity'.<br/></summary>
		LanguageEntity,
		/// <summary>Element 'Pre2VocEntity'.<br/></summary>
		Pre2VocEntity,
		/// <summary>Element 'PrefixEntity'.<br/></summary>
		PrefixEntity,
		/// <summary>Element 'ScopeEntity'.<br/></summary>
		ScopeEntity,
		/// <summary>Element 'Scope2VocEntity'.<br/></summary>
		Scope2VocEntity,
		/// <summary>Element 'SenseEntity'.<br/></summary>
		SenseEntity,
		/// <summary>Element 'Sense2WordEntity'.<br/></summary>
		Sense2WordEntity,
		/// <summary>Element 'SequencesEntity'.<br/></summary>
		SequencesEntity,
		/// <summary>Element 'Series2Sense2WordEntity'.<br/></summary>
		Series2Sense2WordEntity,
		/// <summary>Element 'Suf2VocEntity'.<br/></summary>
		Suf2VocEntity,
		/// <summary>Element 'SuffixEntity'.<br/></summary>
		SuffixEntity,
		/// <summary>Element 'Trans2LesEntity'.<br/></summary>
		Trans2LesEntity,
		/// <summary>Element 'TranslationEntity'.<br/></summary>
		TranslationEntity,
		/// <summary>Element 'VwArenaEntity'.<br/></summary>
		VwArenaEntity,
		/// <summary>Element 'VwArenaCoinFlectionEntity'.<br/></summary>
		VwArenaCoinFlectionEntity,
		/// <summary>Element 'VwArenaGwEntity'.<br/></summary>
		VwArenaGwEntity,
		/// <summary>Element 'VwMemoboxCountEntity'.<br/></summary>
		VwMemoboxCountEntity,
		/// <summary>Element 'VwScholaFlectionLessonEntity'.<br/></summary>
		VwScholaFlectionLessonEntity,
		/// <summary>Element 'VwScholaFormvalueSortEntity'.<br/></summary>
		VwScholaFormvalueSortEntity,
		/// <summary>Element 'VwVocableFlectionEntity'.<br/></summary>
		VwVocableFlectionEntity,
		/// <summary>Element 'VwWordclassEntity'.<br/></summary>
		VwWordclassEntity,
		/// <summary>Element 'Wf2VocEntity'.<br/></summary>
		Wf2VocEntity,
		/// <summary>Element 'Wk2VocEntity'.<br/></summary>
		Wk2VocEntity,
		/// <summary>Element 'WordclassEntity'.<br/></summary>
		WordclassEntity,
		/// <summary>Element 'WordfamilyEntity'.<br/></summary>
		WordfamilyEntity,
		/// <summary>Element 'WordkindEntity'.<br/></summary>
		WordkindEntity,
	}

	// Enums for EntityFieldIndex, for all entities.
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Book.</summary>
	public enum BookFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Seriesid in EntityBase.EntityFields.</summary>
		Seriesid,
		///<summary>Maps to the enum value for Field Previousbookid in EntityBase.EntityFields.</summary>
		Previousbookid,
		///<summary>Maps to the enum value for Field Band in EntityBase.EntityFields.</summary>
		Band,
		///<summary>Maps to the enum value for Field Title in EntityBase.EntityFields.</summary>
		Title,
		///<summary>Maps to the enum value for Field Description in EntityBase.EntityFields.</summary>
		Description,
		///<summary>Maps to the enum value for Field Picturename in EntityBase.EntityFields.</summary>
		Picturename,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Highscore.</summary>
	public enum HighscoreFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Lessonstring in EntityBase.EntityFields.</summary>
		Lessonstring,
		///<summary>Maps to the enum value for Field Exercisetype in EntityBase.EntityFields.</summary>
		Exercisetype,
		///<summary>Maps to the enum value for Field Datetime in EntityBase.EntityFields.</summary>
		Datetime,
		///<summary>Maps to the enum value for Field Correctanswers in EntityBase.EntityFields.</summary>
		Correctanswers,
		///<summary>Maps to the enum value for Field Incorrectanswers in EntityBase.EntityFields.</summary>
		Incorrectanswers,
		///<summary>Maps to the enum value for Field Notanswered in EntityBase.EntityFields.</summary>
		Notanswered,
		///<summary>Maps to the enum value for Field Duration in EntityBase.EntityFields.</summary>
		Duration,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Lesson.</summary>
	public enum LessonFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Bookid in EntityBase.EntityFields.</summary>
		Bookid,
		///<summary>Maps to the enum value for Field Sequenceid in EntityBase.EntityFields.</summary>
		Sequenceid,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field Description in EntityBase.EntityFields.</summary>
		Description,
		///<summary>Maps to the enum value for Field Picturename in EntityBase.EntityFields.</summary>
		Picturename,
		///<summary>Maps to the enum value for Field Title in EntityBase.EntityFields.</summary>
		Title,
		///<summary>Maps to the enum value for Field Isadditional in EntityBase.EntityFields.</summary>
		Isadditional,
		///<summary>Maps to the enum value for Field Lessonnumberstring in EntityBase.EntityFields.</summary>
		Lessonnumberstring,
		///<summary>Maps to the enum value for Field Changedate in EntityBase.EntityFields.</summary>
		Changedate,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Memobox.</summary>
	public enum MemoboxFieldIndex
	{
		///<summary>Maps to the enum value for Field Userid in EntityBase.EntityFields.</summary>
		Userid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Lessonid in EntityBase.EntityFields.</summary>
		Lessonid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Selectedlesson.</summary>
	public enum SelectedlessonFieldIndex
	{
		///<summary>Maps to the enum value for Field Lessonid in EntityBase.EntityFields.</summary>
		Lessonid,
		///<summary>Maps to the enum value for Field Userid in EntityBase.EntityFields.</summary>
		Userid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Series.</summary>
	public enum SeriesFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Title in EntityBase.EntityFields.</summary>
		Title,
		///<summary>Maps to the enum value for Field Code in EntityBase.EntityFields.</summary>
		Code,
		///<summary>Maps to the enum value for Field Iswork in EntityBase.EntityFields.</summary>
		Iswork,
		///<summary>Maps to the enum value for Field Ismultiple in EntityBase.EntityFields.</summary>
		Ismultiple,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Users.</summary>
	public enum UsersFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Passwd in EntityBase.EntityFields.</summary>
		Passwd,
		///<summary>Maps to the enum value for Field Articulation in EntityBase.EntityFields.</summary>
		Articulation,
		///<summary>Maps to the enum value for Field Talk in EntityBase.EntityFields.</summary>
		Talk,
		///<summary>Maps to the enum value for Field Sound in EntityBase.EntityFields.</summary>
		Sound,
		///<summary>Maps to the enum value for Field Volume in EntityBase.EntityFields.</summary>
		Volume,
		///<summary>Maps to the enum value for Field Translationdirection in EntityBase.EntityFields.</summary>
		Translationdirection,
		///<summary>Maps to the enum value for Field Scholagrammarshortcut in EntityBase.EntityFields.</summary>
		Scholagrammarshortcut,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Vocable.</summary>
	public enum VocableFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Word in EntityBase.EntityFields.</summary>
		Word,
		///<summary>Maps to the enum value for Field Wordclassid in EntityBase.EntityFields.</summary>
		Wordclassid,
		///<summary>Maps to the enum value for Field Forms in EntityBase.EntityFields.</summary>
		Forms,
		///<summary>Maps to the enum value for Field Cave in EntityBase.EntityFields.</summary>
		Cave,
		///<summary>Maps to the enum value for Field Flectiongroupid in EntityBase.EntityFields.</summary>
		Flectiongroupid,
		///<summary>Maps to the enum value for Field Flectiongroupextid in EntityBase.EntityFields.</summary>
		Flectiongroupextid,
		///<summary>Maps to the enum value for Field Simplex in EntityBase.EntityFields.</summary>
		Simplex,
		///<summary>Maps to the enum value for Field Simplexid in EntityBase.EntityFields.</summary>
		Simplexid,
		///<summary>Maps to the enum value for Field Classgroupid in EntityBase.EntityFields.</summary>
		Classgroupid,
		///<summary>Maps to the enum value for Field Ton in EntityBase.EntityFields.</summary>
		Ton,
		///<summary>Maps to the enum value for Field Grammarinvalid in EntityBase.EntityFields.</summary>
		Grammarinvalid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Cf2Les.</summary>
	public enum Cf2LesFieldIndex
	{
		///<summary>Maps to the enum value for Field Completeformid in EntityBase.EntityFields.</summary>
		Completeformid,
		///<summary>Maps to the enum value for Field Lessonid in EntityBase.EntityFields.</summary>
		Lessonid,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field SeriescodeUpper in EntityBase.EntityFields.</summary>
		SeriescodeUpper,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Classattribute.</summary>
	public enum ClassattributeFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Classgroup.</summary>
	public enum ClassgroupFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Code in EntityBase.EntityFields.</summary>
		Code,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Classvalue.</summary>
	public enum ClassvalueFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Attributeid in EntityBase.EntityFields.</summary>
		Attributeid,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Shortname in EntityBase.EntityFields.</summary>
		Shortname,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Completeform.</summary>
	public enum CompleteformFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Wordclassid in EntityBase.EntityFields.</summary>
		Wordclassid,
		///<summary>Maps to the enum value for Field Formid in EntityBase.EntityFields.</summary>
		Formid,
		///<summary>Maps to the enum value for Field Word in EntityBase.EntityFields.</summary>
		Word,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Countercouplesboth.</summary>
	public enum CountercouplesbothFieldIndex
	{
		///<summary>Maps to the enum value for Field Exercisetype in EntityBase.EntityFields.</summary>
		Exercisetype,
		///<summary>Maps to the enum value for Field Valuea in EntityBase.EntityFields.</summary>
		Valuea,
		///<summary>Maps to the enum value for Field Valueb in EntityBase.EntityFields.</summary>
		Valueb,
		///<summary>Maps to the enum value for Field Isboth in EntityBase.EntityFields.</summary>
		Isboth,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Cv2Cg.</summary>
	public enum Cv2CgFieldIndex
	{
		///<summary>Maps to the enum value for Field Classvalueid in EntityBase.EntityFields.</summary>
		Classvalueid,
		///<summary>Maps to the enum value for Field Classgroupid in EntityBase.EntityFields.</summary>
		Classgroupid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Foreignword.</summary>
	public enum ForeignwordFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Languageid in EntityBase.EntityFields.</summary>
		Languageid,
		///<summary>Maps to the enum value for Field Word in EntityBase.EntityFields.</summary>
		Word,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Form.</summary>
	public enum FormFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Code in EntityBase.EntityFields.</summary>
		Code,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Formattribute.</summary>
	public enum FormattributeFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Sortnumber in EntityBase.EntityFields.</summary>
		Sortnumber,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Formattributelesson.</summary>
	public enum FormattributelessonFieldIndex
	{
		///<summary>Maps to the enum value for Field Seriesid in EntityBase.EntityFields.</summary>
		Seriesid,
		///<summary>Maps to the enum value for Field Wordclassid in EntityBase.EntityFields.</summary>
		Wordclassid,
		///<summary>Maps to the enum value for Field Attributeid in EntityBase.EntityFields.</summary>
		Attributeid,
		///<summary>Maps to the enum value for Field Lessonid in EntityBase.EntityFields.</summary>
		Lessonid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Formvalue.</summary>
	public enum FormvalueFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Formattributeid in EntityBase.EntityFields.</summary>
		Formattributeid,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Shortname in EntityBase.EntityFields.</summary>
		Shortname,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Formvaluetolesson.</summary>
	public enum FormvaluetolessonFieldIndex
	{
		///<summary>Maps to the enum value for Field Seriescode in EntityBase.EntityFields.</summary>
		Seriescode,
		///<summary>Maps to the enum value for Field Wordclassname in EntityBase.EntityFields.</summary>
		Wordclassname,
		///<summary>Maps to the enum value for Field Attributename in EntityBase.EntityFields.</summary>
		Attributename,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field Fvshortname in EntityBase.EntityFields.</summary>
		Fvshortname,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Fv2Form.</summary>
	public enum Fv2FormFieldIndex
	{
		///<summary>Maps to the enum value for Field Formid in EntityBase.EntityFields.</summary>
		Formid,
		///<summary>Maps to the enum value for Field Formvalueid in EntityBase.EntityFields.</summary>
		Formvalueid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Germanword.</summary>
	public enum GermanwordFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Word in EntityBase.EntityFields.</summary>
		Word,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Gr2Les2Cv.</summary>
	public enum Gr2Les2CvFieldIndex
	{
		///<summary>Maps to the enum value for Field Classvalueid in EntityBase.EntityFields.</summary>
		Classvalueid,
		///<summary>Maps to the enum value for Field Grammar2Lessonid in EntityBase.EntityFields.</summary>
		Grammar2Lessonid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Grammar2Lesson.</summary>
	public enum Grammar2LessonFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Lessonid in EntityBase.EntityFields.</summary>
		Lessonid,
		///<summary>Maps to the enum value for Field Wordclassid in EntityBase.EntityFields.</summary>
		Wordclassid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Jun2Trans.</summary>
	public enum Jun2TransFieldIndex
	{
		///<summary>Maps to the enum value for Field Junkturid in EntityBase.EntityFields.</summary>
		Junkturid,
		///<summary>Maps to the enum value for Field Translationid in EntityBase.EntityFields.</summary>
		Translationid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Junktur.</summary>
	public enum JunkturFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Latintext in EntityBase.EntityFields.</summary>
		Latintext,
		///<summary>Maps to the enum value for Field Translationtext in EntityBase.EntityFields.</summary>
		Translationtext,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Language.</summary>
	public enum LanguageFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Code in EntityBase.EntityFields.</summary>
		Code,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Pre2Voc.</summary>
	public enum Pre2VocFieldIndex
	{
		///<summary>Maps to the enum value for Field Prefixid in EntityBase.EntityFields.</summary>
		Prefixid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Prefix.</summary>
	public enum PrefixFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Parentid in EntityBase.EntityFields.</summary>
		Parentid,
		///<summary>Maps to the enum value for Field Translation in EntityBase.EntityFields.</summary>
		Translation,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Scope.</summary>
	public enum ScopeFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Description in EntityBase.EntityFields.</summary>
		Description,
		///<summary>Maps to the enum value for Field Types in EntityBase.EntityFields.</summary>
		Types,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Scope2Voc.</summary>
	public enum Scope2VocFieldIndex
	{
		///<summary>Maps to the enum value for Field Scopeid in EntityBase.EntityFields.</summary>
		Scopeid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Sense.</summary>
	public enum SenseFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Sense2Word.</summary>
	public enum Sense2WordFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Senseid in EntityBase.EntityFields.</summary>
		Senseid,
		///<summary>Maps to the enum value for Field Germanwordid in EntityBase.EntityFields.</summary>
		Germanwordid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Sequences.</summary>
	public enum SequencesFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Title in EntityBase.EntityFields.</summary>
		Title,
		///<summary>Maps to the enum value for Field Colour in EntityBase.EntityFields.</summary>
		Colour,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Series2Sense2Word.</summary>
	public enum Series2Sense2WordFieldIndex
	{
		///<summary>Maps to the enum value for Field Seriesid in EntityBase.EntityFields.</summary>
		Seriesid,
		///<summary>Maps to the enum value for Field Sense2Wordid in EntityBase.EntityFields.</summary>
		Sense2Wordid,
		///<summary>Maps to the enum value for Field Translationid in EntityBase.EntityFields.</summary>
		Translationid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Suf2Voc.</summary>
	public enum Suf2VocFieldIndex
	{
		///<summary>Maps to the enum value for Field Suffixid in EntityBase.EntityFields.</summary>
		Suffixid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Suffix.</summary>
	public enum SuffixFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Parentid in EntityBase.EntityFields.</summary>
		Parentid,
		///<summary>Maps to the enum value for Field Translation in EntityBase.EntityFields.</summary>
		Translation,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Trans2Les.</summary>
	public enum Trans2LesFieldIndex
	{
		///<summary>Maps to the enum value for Field Translationid in EntityBase.EntityFields.</summary>
		Translationid,
		///<summary>Maps to the enum value for Field Lessonid in EntityBase.EntityFields.</summary>
		Lessonid,
		///<summary>Maps to the enum value for Field Seriesid in EntityBase.EntityFields.</summary>
		Seriesid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Translation.</summary>
	public enum TranslationFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Senseid in EntityBase.EntityFields.</summary>
		Senseid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwArena.</summary>
	public enum VwArenaFieldIndex
	{
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Word in EntityBase.EntityFields.</summary>
		Word,
		///<summary>Maps to the enum value for Field Seriescode in EntityBase.EntityFields.</summary>
		Seriescode,
		///<summary>Maps to the enum value for Field Wcshort in EntityBase.EntityFields.</summary>
		Wcshort,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwArenaCoinFlection.</summary>
	public enum VwArenaCoinFlectionFieldIndex
	{
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Seriescode in EntityBase.EntityFields.</summary>
		Seriescode,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field Wcname in EntityBase.EntityFields.</summary>
		Wcname,
		///<summary>Maps to the enum value for Field Wcid in EntityBase.EntityFields.</summary>
		Wcid,
		///<summary>Maps to the enum value for Field Formid in EntityBase.EntityFields.</summary>
		Formid,
		///<summary>Maps to the enum value for Field Formcode in EntityBase.EntityFields.</summary>
		Formcode,
		///<summary>Maps to the enum value for Field Flection in EntityBase.EntityFields.</summary>
		Flection,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwArenaGw.</summary>
	public enum VwArenaGwFieldIndex
	{
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Word in EntityBase.EntityFields.</summary>
		Word,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field Lessonid in EntityBase.EntityFields.</summary>
		Lessonid,
		///<summary>Maps to the enum value for Field Seriescode in EntityBase.EntityFields.</summary>
		Seriescode,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwCg2Lg.</summary>
	public enum VwCg2LgFieldIndex
	{
		///<summary>Maps to the enum value for Field Cgid in EntityBase.EntityFields.</summary>
		Cgid,
		///<summary>Maps to the enum value for Field Cgcode in EntityBase.EntityFields.</summary>
		Cgcode,
		///<summary>Maps to the enum value for Field Lgid in EntityBase.EntityFields.</summary>
		Lgid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwMemoboxCount.</summary>
	public enum VwMemoboxCountFieldIndex
	{
		///<summary>Maps to the enum value for Field Userid in EntityBase.EntityFields.</summary>
		Userid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwScholaFlectionLesson.</summary>
	public enum VwScholaFlectionLessonFieldIndex
	{
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Wcid in EntityBase.EntityFields.</summary>
		Wcid,
		///<summary>Maps to the enum value for Field Formid in EntityBase.EntityFields.</summary>
		Formid,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field Wcname in EntityBase.EntityFields.</summary>
		Wcname,
		///<summary>Maps to the enum value for Field Seriescode in EntityBase.EntityFields.</summary>
		Seriescode,
		///<summary>Maps to the enum value for Field Formcode in EntityBase.EntityFields.</summary>
		Formcode,
		///<summary>Maps to the enum value for Field Flection in EntityBase.EntityFields.</summary>
		Flection,
		///<summary>Maps to the enum value for Field Sortcolumn in EntityBase.EntityFields.</summary>
		Sortcolumn,
		///<summary>Maps to the enum value for Field Sortrow in EntityBase.EntityFields.</summary>
		Sortrow,
		///<summary>Maps to the enum value for Field Sortpage in EntityBase.EntityFields.</summary>
		Sortpage,
		///<summary>Maps to the enum value for Field Sortfolder in EntityBase.EntityFields.</summary>
		Sortfolder,
		///<summary>Maps to the enum value for Field Extline in EntityBase.EntityFields.</summary>
		Extline,
		///<summary>Maps to the enum value for Field Nebenform in EntityBase.EntityFields.</summary>
		Nebenform,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwScholaFormvalueSort.</summary>
	public enum VwScholaFormvalueSortFieldIndex
	{
		///<summary>Maps to the enum value for Field Formid in EntityBase.EntityFields.</summary>
		Formid,
		///<summary>Maps to the enum value for Field Attributeid in EntityBase.EntityFields.</summary>
		Attributeid,
		///<summary>Maps to the enum value for Field Fvshortname in EntityBase.EntityFields.</summary>
		Fvshortname,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwScholaLg2Les.</summary>
	public enum VwScholaLg2LesFieldIndex
	{
		///<summary>Maps to the enum value for Field Lgid in EntityBase.EntityFields.</summary>
		Lgid,
		///<summary>Maps to the enum value for Field Title in EntityBase.EntityFields.</summary>
		Title,
		///<summary>Maps to the enum value for Field Wcid in EntityBase.EntityFields.</summary>
		Wcid,
		///<summary>Maps to the enum value for Field Wcname in EntityBase.EntityFields.</summary>
		Wcname,
		///<summary>Maps to the enum value for Field Seriescode in EntityBase.EntityFields.</summary>
		Seriescode,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field Isrule in EntityBase.EntityFields.</summary>
		Isrule,
		///<summary>Maps to the enum value for Field Onlyform in EntityBase.EntityFields.</summary>
		Onlyform,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwVocableFlection.</summary>
	public enum VwVocableFlectionFieldIndex
	{
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Lessonnumber in EntityBase.EntityFields.</summary>
		Lessonnumber,
		///<summary>Maps to the enum value for Field Wcid in EntityBase.EntityFields.</summary>
		Wcid,
		///<summary>Maps to the enum value for Field Formid in EntityBase.EntityFields.</summary>
		Formid,
		///<summary>Maps to the enum value for Field Seriescode in EntityBase.EntityFields.</summary>
		Seriescode,
		///<summary>Maps to the enum value for Field Flection in EntityBase.EntityFields.</summary>
		Flection,
		///<summary>Maps to the enum value for Field Formcode in EntityBase.EntityFields.</summary>
		Formcode,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity VwWordclass.</summary>
	public enum VwWordclassFieldIndex
	{
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Maps to the enum value for Field Wc in EntityBase.EntityFields.</summary>
		Wc,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Wf2Voc.</summary>
	public enum Wf2VocFieldIndex
	{
		///<summary>Maps to the enum value for Field Wordfamilyid in EntityBase.EntityFields.</summary>
		Wordfamilyid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Wk2Voc.</summary>
	public enum Wk2VocFieldIndex
	{
		///<summary>Maps to the enum value for Field Wordkindid in EntityBase.EntityFields.</summary>
		Wordkindid,
		///<summary>Maps to the enum value for Field Vocableid in EntityBase.EntityFields.</summary>
		Vocableid,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Wordclass.</summary>
	public enum WordclassFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Maps to the enum value for Field Shortname in EntityBase.EntityFields.</summary>
		Shortname,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Wordfamily.</summary>
	public enum WordfamilyFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Name in EntityBase.EntityFields.</summary>
		Name,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
	/// <summary>Maps the Field index values of the Field enum to the fields of the entity Wordkind.</summary>
	public enum WordkindFieldIndex
	{
		///<summary>Maps to the enum value for Field Id in EntityBase.EntityFields.</summary>
		Id,
		///<summary>Maps to the enum value for Field Description in EntityBase.EntityFields.</summary>
		Description,
		///<summary>Not a real enum value, it is added to make it easy to keep track of how many enums there are.</summary>
		AmountOfFields
	}
		
}
