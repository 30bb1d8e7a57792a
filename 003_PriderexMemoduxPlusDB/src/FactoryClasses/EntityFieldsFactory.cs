/*
 * Builds the empty field set for each stored record type. CreateEntityFieldsObject picks the type
 * from the enum value and makes an EntityFields2 with a fixed slot count, that type's field
 * indexes and the inheritance provider. It then calls the matching private filler, which reads the
 * type's field descriptions from the shared field info provider and puts one new EntityField2 into
 * each slot. For every type, the slot count in the switch and the loop bound in the filler must
 * agree, and the provider must return at least that many descriptions. Both providers are obtained
 * through GetInstance and shared by all calls.
 */
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	
	/// <summary>Factory class to produce IEntityFields2 blocks for entities and their entity collections</summary>
	public class EntityFieldsFactory
	{
		/// <summary>Private CTor, no instantiation possible.</summary>
		private EntityFieldsFactory()
		{}

		/// <summary>Creates a new IEntityFields2 instance for an entity of type 'entityName'</summary>
		/// <param name="relatedEntityType">Type of the entity to produce the IEntityFields2 instance for.</param>
		/// <returns>Created IEntityFields2 instance.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			// Stays null when the enum value matches no case, so an unknown type gives a null
			// result rather than an exception.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToReturn = null;
			// Both providers are fetched before the switch, so they are requested even when no
			// case matches.
			SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider superType = HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider infoProvider = FieldInfoProviderSingleton.GetInstance();
			// Each case uses the same string key twice: once here for the field indexes and again
			// inside its filler for the field descriptions.
			switch(relatedEntityType)
			{
				case EntityType.BookEntity:
					// Seven slots for Book. CreateBookEntityFields fills exactly slots 0 to 6; if
					// the two numbers drifted apart, slots would stay unfilled or the filler would
					// index beyond the set.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(7, superType, infoProvider.GetFieldIndexes("BookEntity"));
					CreateBookEntityFields(ref fieldsToReturn);
					break;
				case EntityType.HighscoreEntity:
					// Highscore and Users both have 9 slots, but each case still uses its own name
					// key for the index lookup.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(9, superType, infoProvider.GetFieldIndexes("HighscoreEntity"));
					CreateHighscoreEntityFields(ref fieldsToReturn);
					break;
				case EntityType.LessonEntity:
					// Worked example: for LessonEntity a 10-slot set is created, then the filler
					// copies field descriptions infos[0] to infos[9] into slots 0 to 9.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(10, superType, infoProvider.GetFieldIndexes("LessonEntity"));
					CreateLessonEntityFields(ref fieldsToReturn);
					break;
				case EntityType.MemoboxEntity:
					// Three slots for the card box record; its filler loops i = 0, 1, 2.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("MemoboxEntity"));
					CreateMemoboxEntityFields(ref fieldsToReturn);
					break;
				case EntityType.SelectedlessonEntity:
					// Two slots, the smallest set here; its filler stops at i = 1.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("SelectedlessonEntity"));
					CreateSelectedlessonEntityFields(ref fieldsToReturn);
					break;
				case EntityType.SeriesEntity:
					// Five slots for Series, matched by the filler's bound of 5.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(5, superType, infoProvider.GetFieldIndexes("SeriesEntity"));
					CreateSeriesEntityFields(ref fieldsToReturn);
					break;
				case EntityType.UsersEntity:
					// Nine slots, matching CreateUsersEntityFields.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(9, superType, infoProvider.GetFieldIndexes("UsersEntity"));
					CreateUsersEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VocableEntity:
					// Twelve slots, the largest set here; its filler loops up to i = 11.
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(12, superType, infoProvider.GetFieldIndexes("VocableEntity"));
					CreateVocableEntityFields(ref fieldsToReturn);
					break;
			}
			// The set is new on every call and each slot holds its own EntityField2, so two sets
			// built here never share field objects.
			return fieldsToReturn;
		}

		/// <summary>Returns the fields for the Entity with the name specified.</summary>
		/// <param name="entityName">Name of the entity to create fields for.</param>
		/// <returns>Always null</returns>
		internal static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore[] CreateFields(string entityName)
		{
			// No lookup is made: the result is null for every name, whether empty, null or a known
			// entity name.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore[] toReturn = null;
			
			return toReturn;
		}

		/// <summary>Creates the fields collection for the entity BookEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateBookEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			// The string must be exactly the key the provider uses for this type, the same one
			// passed to GetFieldIndexes in the switch.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("BookEntity");
			// The bound of 7 matches the capacity given in CreateEntityFieldsObject. The infos
			// array must hold at least 7 entries, or infos[i] throws IndexOutOfRangeException.
			for(int i = 0; i < 7; i++)
			{
				// fieldsToFill is only indexed, never reassigned, so the object passed in is the
				// one that gets filled; the ref modifier changes nothing for the caller.
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity HighscoreEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateHighscoreEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("HighscoreEntity");
			// The info list for HighscoreEntity must have at least 9 entries for the loop below.
			for(int i = 0; i < 9; i++)
			{
				// Slot i takes the description at the same position i, so the order of infos
				// decides which field lands in which index.
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity LessonEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateLessonEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("LessonEntity");
			// At least 10 descriptions are needed for LessonEntity.
			for(int i = 0; i < 10; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity MemoboxEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateMemoboxEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("MemoboxEntity");
			// Three descriptions are read, matching the 3-slot set.
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity SelectedlessonEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSelectedlessonEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("SelectedlessonEntity");
			// Only 2 descriptions are used, matching the smallest set.
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity SeriesEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSeriesEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("SeriesEntity");
			// Five descriptions fill the Series set.
			for(int i = 0; i < 5; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity UsersEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateUsersEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("UsersEntity");
			// Nine descriptions for UsersEntity, the same count as Highscore but under its own
			// key.
			for(int i = 0; i < 9; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VocableEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVocableEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VocableEntity");
			// Twelve descriptions are needed; fewer would throw partway through the loop and leave
			// the set only partly filled.
			for(int i = 0; i < 12; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}
	}
}
