///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Highscore entity</summary>
	public class HighscoreFields
	{
		/// <summary>Returns a new EntityField2 object for the Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
		{
			// The getter hands HighscoreFieldIndex.Id to EntityFieldFactory.Create and casts the
			// result to EntityField2; if the factory returned another field type, the cast would
			// throw InvalidCastException. Id is registered as read-only.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Id))); }
		}

		/// <summary>Returns a new EntityField2 object for the Name field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
		{
			// Name is a required string of up to 50 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Name))); }
		}

		/// <summary>Returns a new EntityField2 object for the Lessonstring field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Lessonstring
		{
			// Lessonstring is required and holds up to 30 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Lessonstring))); }
		}

		/// <summary>Returns a new EntityField2 object for the Exercisetype field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Exercisetype
		{
			// Exercisetype is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Exercisetype))); }
		}

		/// <summary>Returns a new EntityField2 object for the Datetime field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Datetime
		{
			// Datetime is registered as not nullable.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Datetime))); }
		}

		/// <summary>Returns a new EntityField2 object for the Correctanswers field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Correctanswers
		{
			// Correctanswers, like Incorrectanswers and Notanswered below, is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Correctanswers))); }
		}

		/// <summary>Returns a new EntityField2 object for the Incorrectanswers field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Incorrectanswers
		{
			// Each accessor differs only in its enum value, so an accessor copied with the wrong
			// HighscoreFieldIndex would compile and silently return a different field.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Incorrectanswers))); }
		}

		/// <summary>Returns a new EntityField2 object for the Notanswered field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Notanswered
		{
			// Notanswered is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Notanswered))); }
		}

		/// <summary>Returns a new EntityField2 object for the Duration field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Duration
		{
			// Duration is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(HighscoreFieldIndex.Duration))); }
		}
	}
}
