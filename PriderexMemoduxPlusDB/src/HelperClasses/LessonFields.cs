///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Lesson entity</summary>
	public class LessonFields
	{
		/// <summary>Returns a new EntityField2 object for the Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
		{
			// Each getter asks EntityFieldFactory.Create for the field at its LessonFieldIndex
			// value and casts the result to EntityField2, keeping no state between reads. Id is
			// the settable primary key.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Id))); }
		}

		/// <summary>Returns a new EntityField2 object for the Bookid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Bookid
		{
			// Bookid is the non-null foreign key of Lesson, the field used to join lessons to
			// their book key.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Bookid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Sequenceid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequenceid
		{
			// Sequenceid is a required Int32 with no key flag.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Sequenceid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonnumber field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonnumber
		{
			// Lessonnumber is a required Int32 and has the string counterpart Lessonnumberstring.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Lessonnumber))); }
		}

		/// <summary>Returns a new EntityField2 object for the Description field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description
		{
			// Description is optional, with up to 250 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Description))); }
		}

		/// <summary>Returns a new EntityField2 object for the Picturename field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Picturename
		{
			// Picturename is optional, with up to 200 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Picturename))); }
		}

		/// <summary>Returns a new EntityField2 object for the Title field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
		{
			// Title is optional, with up to 100 characters, so predicates on it meet null rows.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Title))); }
		}

		/// <summary>Returns a new EntityField2 object for the Isadditional field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Isadditional
		{
			// Isadditional is an Int32, so conditions compare it with integer values, not
			// booleans.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Isadditional))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonnumberstring field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonnumberstring
		{
			// Lessonnumberstring is a required string of at most 10 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Lessonnumberstring))); }
		}

		/// <summary>Returns a new EntityField2 object for the Changedate field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Changedate
		{
			// Changedate is a nullable DateTime, so lessons with no value are not matched by a
			// date comparison.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(LessonFieldIndex.Changedate))); }
		}
	}
}
