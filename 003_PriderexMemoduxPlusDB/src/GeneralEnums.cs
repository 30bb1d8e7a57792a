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
		
}
