///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Series entity</summary>
	public class SeriesFields
	{
		/// <summary>Returns a new EntityField2 object for the Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
		{
			// The getter passes SeriesFieldIndex.Id to EntityFieldFactory.Create and casts the
			// result to EntityField2. Id is registered as a read-only primary key.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SeriesFieldIndex.Id))); }
		}

		/// <summary>Returns a new EntityField2 object for the Title field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
		{
			// Title is a required string of at most 80 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SeriesFieldIndex.Title))); }
		}

		/// <summary>Returns a new EntityField2 object for the Code field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Code
		{
			// Code is a required string of at most 10 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SeriesFieldIndex.Code))); }
		}

		/// <summary>Returns a new EntityField2 object for the Iswork field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Iswork
		{
			// Iswork is stored as a required Int32, so it is compared with integer values.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SeriesFieldIndex.Iswork))); }
		}

		/// <summary>Returns a new EntityField2 object for the Ismultiple field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Ismultiple
		{
			// Ismultiple is a required Int32, like Iswork.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(SeriesFieldIndex.Ismultiple))); }
		}
	}
}
