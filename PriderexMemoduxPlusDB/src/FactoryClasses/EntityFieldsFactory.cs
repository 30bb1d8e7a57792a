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
				case EntityType.Cf2LesEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("Cf2LesEntity"));
					CreateCf2LesEntityFields(ref fieldsToReturn);
					break;
				case EntityType.ClassattributeEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("ClassattributeEntity"));
					CreateClassattributeEntityFields(ref fieldsToReturn);
					break;
				case EntityType.ClassgroupEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("ClassgroupEntity"));
					CreateClassgroupEntityFields(ref fieldsToReturn);
					break;
				case EntityType.ClassvalueEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("ClassvalueEntity"));
					CreateClassvalueEntityFields(ref fieldsToReturn);
					break;
				case EntityType.CompleteformEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(5, superType, infoProvider.GetFieldIndexes("CompleteformEntity"));
					CreateCompleteformEntityFields(ref fieldsToReturn);
					break;
				case EntityType.CountercouplesbothEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("CountercouplesbothEntity"));
					CreateCountercouplesbothEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Cv2CgEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Cv2CgEntity"));
					CreateCv2CgEntityFields(ref fieldsToReturn);
					break;
				case EntityType.ForeignwordEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("ForeignwordEntity"));
					CreateForeignwordEntityFields(ref fieldsToReturn);
					break;
				case EntityType.FormEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("FormEntity"));
					CreateFormEntityFields(ref fieldsToReturn);
					break;
				case EntityType.FormattributeEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("FormattributeEntity"));
					CreateFormattributeEntityFields(ref fieldsToReturn);
					break;
				case EntityType.FormattributelessonEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("FormattributelessonEntity"));
					CreateFormattributelessonEntityFields(ref fieldsToReturn);
					break;
				case EntityType.FormvalueEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("FormvalueEntity"));
					CreateFormvalueEntityFields(ref fieldsToReturn);
					break;
				case EntityType.FormvaluetolessonEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(5, superType, infoProvider.GetFieldIndexes("FormvaluetolessonEntity"));
					CreateFormvaluetolessonEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Fv2FormEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Fv2FormEntity"));
					CreateFv2FormEntityFields(ref fieldsToReturn);
					break;
				case EntityType.GermanwordEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("GermanwordEntity"));
					CreateGermanwordEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Gr2Les2CvEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Gr2Les2CvEntity"));
					CreateGr2Les2CvEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Grammar2LessonEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("Grammar2LessonEntity"));
					CreateGrammar2LessonEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Jun2TransEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Jun2TransEntity"));
					CreateJun2TransEntityFields(ref fieldsToReturn);
					break;
				case EntityType.JunkturEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("JunkturEntity"));
					CreateJunkturEntityFields(ref fieldsToReturn);
					break;
				case EntityType.LanguageEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("LanguageEntity"));
					CreateLanguageEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Pre2VocEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Pre2VocEntity"));
					CreatePre2VocEntityFields(ref fieldsToReturn);
					break;
				case EntityType.PrefixEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("PrefixEntity"));
					CreatePrefixEntityFields(ref fieldsToReturn);
					break;
				case EntityType.ScopeEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("ScopeEntity"));
					CreateScopeEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Scope2VocEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Scope2VocEntity"));
					CreateScope2VocEntityFields(ref fieldsToReturn);
					break;
				case EntityType.SenseEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(1, superType, infoProvider.GetFieldIndexes("SenseEntity"));
					CreateSenseEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Sense2WordEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("Sense2WordEntity"));
					CreateSense2WordEntityFields(ref fieldsToReturn);
					break;
				case EntityType.SequencesEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("SequencesEntity"));
					CreateSequencesEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Series2Sense2WordEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("Series2Sense2WordEntity"));
					CreateSeries2Sense2WordEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Suf2VocEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Suf2VocEntity"));
					CreateSuf2VocEntityFields(ref fieldsToReturn);
					break;
				case EntityType.SuffixEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(4, superType, infoProvider.GetFieldIndexes("SuffixEntity"));
					CreateSuffixEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Trans2LesEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("Trans2LesEntity"));
					CreateTrans2LesEntityFields(ref fieldsToReturn);
					break;
				case EntityType.TranslationEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("TranslationEntity"));
					CreateTranslationEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwArenaEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(5, superType, infoProvider.GetFieldIndexes("VwArenaEntity"));
					CreateVwArenaEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwArenaCoinFlectionEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(8, superType, infoProvider.GetFieldIndexes("VwArenaCoinFlectionEntity"));
					CreateVwArenaCoinFlectionEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwArenaGwEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(5, superType, infoProvider.GetFieldIndexes("VwArenaGwEntity"));
					CreateVwArenaGwEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwMemoboxCountEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("VwMemoboxCountEntity"));
					CreateVwMemoboxCountEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwScholaFlectionLessonEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(14, superType, infoProvider.GetFieldIndexes("VwScholaFlectionLessonEntity"));
					CreateVwScholaFlectionLessonEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwScholaFormvalueSortEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("VwScholaFormvalueSortEntity"));
					CreateVwScholaFormvalueSortEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwVocableFlectionEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(7, superType, infoProvider.GetFieldIndexes("VwVocableFlectionEntity"));
					CreateVwVocableFlectionEntityFields(ref fieldsToReturn);
					break;
				case EntityType.VwWordclassEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("VwWordclassEntity"));
					CreateVwWordclassEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Wf2VocEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Wf2VocEntity"));
					CreateWf2VocEntityFields(ref fieldsToReturn);
					break;
				case EntityType.Wk2VocEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("Wk2VocEntity"));
					CreateWk2VocEntityFields(ref fieldsToReturn);
					break;
				case EntityType.WordclassEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(3, superType, infoProvider.GetFieldIndexes("WordclassEntity"));
					CreateWordclassEntityFields(ref fieldsToReturn);
					break;
				case EntityType.WordfamilyEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("WordfamilyEntity"));
					CreateWordfamilyEntityFields(ref fieldsToReturn);
					break;
				case EntityType.WordkindEntity:
					fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2(2, superType, infoProvider.GetFieldIndexes("WordkindEntity"));
					CreateWordkindEntityFields(ref fieldsToReturn);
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

		/// <summary>Creates the fields collection for the entity Cf2LesEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateCf2LesEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Cf2LesEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity ClassattributeEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateClassattributeEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("ClassattributeEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity ClassgroupEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateClassgroupEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("ClassgroupEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity ClassvalueEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateClassvalueEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("ClassvalueEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity CompleteformEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateCompleteformEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("CompleteformEntity");
			for(int i = 0; i < 5; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity CountercouplesbothEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateCountercouplesbothEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("CountercouplesbothEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Cv2CgEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateCv2CgEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Cv2CgEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity ForeignwordEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateForeignwordEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("ForeignwordEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity FormEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateFormEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("FormEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity FormattributeEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateFormattributeEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("FormattributeEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity FormattributelessonEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateFormattributelessonEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("FormattributelessonEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity FormvalueEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateFormvalueEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("FormvalueEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity FormvaluetolessonEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateFormvaluetolessonEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("FormvaluetolessonEntity");
			for(int i = 0; i < 5; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Fv2FormEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateFv2FormEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Fv2FormEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity GermanwordEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateGermanwordEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("GermanwordEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Gr2Les2CvEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateGr2Les2CvEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Gr2Les2CvEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Grammar2LessonEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateGrammar2LessonEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Grammar2LessonEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Jun2TransEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateJun2TransEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Jun2TransEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity JunkturEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateJunkturEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("JunkturEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity LanguageEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateLanguageEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("LanguageEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Pre2VocEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreatePre2VocEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Pre2VocEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity PrefixEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreatePrefixEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("PrefixEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity ScopeEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateScopeEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("ScopeEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Scope2VocEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateScope2VocEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Scope2VocEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity SenseEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSenseEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("SenseEntity");
			for(int i = 0; i < 1; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Sense2WordEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSense2WordEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Sense2WordEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity SequencesEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSequencesEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("SequencesEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Series2Sense2WordEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSeries2Sense2WordEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Series2Sense2WordEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Suf2VocEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSuf2VocEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Suf2VocEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity SuffixEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateSuffixEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("SuffixEntity");
			for(int i = 0; i < 4; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Trans2LesEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateTrans2LesEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Trans2LesEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity TranslationEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateTranslationEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("TranslationEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwArenaEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwArenaEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwArenaEntity");
			for(int i = 0; i < 5; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwArenaCoinFlectionEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwArenaCoinFlectionEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwArenaCoinFlectionEntity");
			for(int i = 0; i < 8; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwArenaGwEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwArenaGwEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwArenaGwEntity");
			for(int i = 0; i < 5; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwMemoboxCountEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwMemoboxCountEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwMemoboxCountEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwScholaFlectionLessonEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwScholaFlectionLessonEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwScholaFlectionLessonEntity");
			for(int i = 0; i < 14; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwScholaFormvalueSortEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwScholaFormvalueSortEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwScholaFormvalueSortEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwVocableFlectionEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwVocableFlectionEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwVocableFlectionEntity");
			for(int i = 0; i < 7; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity VwWordclassEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateVwWordclassEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("VwWordclassEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Wf2VocEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateWf2VocEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Wf2VocEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity Wk2VocEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateWk2VocEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("Wk2VocEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity WordclassEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateWordclassEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("WordclassEntity");
			for(int i = 0; i < 3; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity WordfamilyEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateWordfamilyEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("WordfamilyEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}

		/// <summary>Creates the fields collection for the entity WordkindEntity and fills it with the default values.</summary>
		/// <param name="fieldsToFill">The fields object to fill with data</param>
		private static void CreateWordkindEntityFields(ref SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fieldsToFill)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo[] infos = Priderex.MemoduxPlus.DB.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfos("WordkindEntity");
			for(int i = 0; i < 2; i++)
			{
				fieldsToFill[i] = new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(infos[i]);
			}
		}
	}
}
