///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Vocable entity</summary>
	public class VocableFields
	{
		/// <summary>Returns a new EntityField2 object for the Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
		{
			// Each getter passes its VocableFieldIndex value to EntityFieldFactory.Create and
			// casts the result to EntityField2; the enum value must match the property name, or
			// the property would return another field without any error. Id is the settable
			// primary key.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Id))); }
		}

		/// <summary>Returns a new EntityField2 object for the Word field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Word
		{
			// Word is a required string of at most 80 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Word))); }
		}

		/// <summary>Returns a new EntityField2 object for the Wordclassid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Wordclassid
		{
			// Wordclassid is a required Int32 without the foreign key flag.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Wordclassid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Forms field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Forms
		{
			// Forms is optional, with up to 150 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Forms))); }
		}

		/// <summary>Returns a new EntityField2 object for the Cave field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Cave
		{
			// Cave is required, with up to 150 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Cave))); }
		}

		/// <summary>Returns a new EntityField2 object for the Flectiongroupid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Flectiongroupid
		{
			// Flectiongroupid is a nullable Int32, so rows holding null drop out of numeric
			// comparisons on it.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Flectiongroupid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Flectiongroupextid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Flectiongroupextid
		{
			// Flectiongroupextid is a nullable Int32 with no key flag.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Flectiongroupextid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Simplex field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Simplex
		{
			// Simplex is an optional string of up to 80 characters, stored next to the nullable
			// key Simplexid.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Simplex))); }
		}

		/// <summary>Returns a new EntityField2 object for the Simplexid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Simplexid
		{
			// Simplexid is the only Vocable field flagged as a foreign key, and it may be null.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Simplexid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Classgroupid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Classgroupid
		{
			// Classgroupid is a nullable Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Classgroupid))); }
		}

		/// <summary>Returns a new EntityField2 object for the Ton field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Ton
		{
			// Ton is an optional string of up to 10 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Ton))); }
		}

		/// <summary>Returns a new EntityField2 object for the Grammarinvalid field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Grammarinvalid
		{
			// Grammarinvalid is a nullable Int32, the last registered Vocable field.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(VocableFieldIndex.Grammarinvalid))); }
		}
	}
}
