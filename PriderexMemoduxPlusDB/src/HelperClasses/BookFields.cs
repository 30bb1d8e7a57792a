///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Book entity</summary>
	public class BookFields
	{
		/// <summary>Returns a new EntityField2 object for the Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
		{
			// Every accessor passes its BookFieldIndex value to EntityFieldFactory.Create and
			// casts the result to EntityField2. The class stores nothing, so each read goes back
			// to the factory. Id is the primary key registered by FieldInfoProviderCore.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Id))); }
		}

		/// <summary>Returns a new EntityField2 object for the Seriesid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Seriesid
		{
			// Seriesid is the non-null foreign key field, used in predicates or joins on the
			// series key.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Seriesid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Previousbookid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Previousbookid
		{
			// Previousbookid is nullable, and under SQL comparison rules a predicate comparing it
			// to a number does not match rows that hold null.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Previousbookid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Band field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Band
		{
			// Band is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Band))); }
		}

		/// <summary>Returns a new EntityField2 object for the Title field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
		{
			// Title is required and limited to 250 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Title))); }
		}

		/// <summary>Returns a new EntityField2 object for the Description field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description
		{
			// Description is optional, with up to 250 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Description))); }
		}

		/// <summary>Returns a new EntityField2 object for the Picturename field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Picturename
		{
			// Picturename is optional, with up to 200 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(BookFieldIndex.Picturename))); }
		}
	}
}
