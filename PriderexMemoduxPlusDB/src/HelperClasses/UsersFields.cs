///<summary>
/// Fields factory in the namespace 'Priderex.MemoduxPlus.DB.HelperClasses'. Contains field factory objects for all entities.
/// <br/><br/>Generated code, do not modify! All modifications will be lost when regenerating.
///</summary>
namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Field factory for Users entity</summary>
	public class UsersFields
	{
		/// <summary>Returns a new EntityField2 object for the Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Id
		{
			// Each accessor gets its field from EntityFieldFactory.Create using its
			// UsersFieldIndex value and casts the result to EntityField2, with no cached instance.
			// Id is the read-only primary key.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Id))); }
		}

		/// <summary>Returns a new EntityField2 object for the Name field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
		{
			// Name is a required string of up to 50 characters.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Name))); }
		}

		/// <summary>Returns a new EntityField2 object for the Passwd field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Passwd
		{
			// Passwd is nullable, with up to 50 characters, so an equality predicate on it does
			// not match rows where it is null.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Passwd))); }
		}

		/// <summary>Returns a new EntityField2 object for the Articulation field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Articulation
		{
			// Articulation is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Articulation))); }
		}

		/// <summary>Returns a new EntityField2 object for the Talk field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Talk
		{
			// Talk is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Talk))); }
		}

		/// <summary>Returns a new EntityField2 object for the Sound field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sound
		{
			// Sound is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Sound))); }
		}

		/// <summary>Returns a new EntityField2 object for the Volume field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Volume
		{
			// Volume is a required Int32 with no range set in the metadata; scale and precision
			// are 0.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Volume))); }
		}

		/// <summary>Returns a new EntityField2 object for the Translationdirection field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Translationdirection
		{
			// Translationdirection is a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Translationdirection))); }
		}

		/// <summary>Returns a new EntityField2 object for the Scholagrammarshortcut field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Scholagrammarshortcut
		{
			// Scholagrammarshortcut is the last registered Users field, a required Int32.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(UsersFieldIndex.Scholagrammarshortcut))); }
		}
	}
}
