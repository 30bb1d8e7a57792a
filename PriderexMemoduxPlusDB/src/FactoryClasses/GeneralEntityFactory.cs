/*
 * Maps an EntityType value to its matching entity factory and returns a new, empty entity from it,
 * so callers can create any of the eight record types without naming a concrete factory class.
 */
namespace Priderex.MemoduxPlus.DB.FactoryClasses
{
	/// <summary>General factory which creates a new, empty entity of the requested type.</summary>
	[System.Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Public static factory method which creates the entity requested.</summary>
		/// <param name="entityTypeToCreate">Indicates which entity type is requested.</param>
		/// <returns>A new, empty entity of the requested type.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create(EntityType entityTypeToCreate)
		{
			// Stays null for an EntityType value with no case below, and then the Create call at
			// the end throws a NullReferenceException.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 factoryToUse = null;
			switch(entityTypeToCreate)
			{
				case EntityType.BookEntity:	// BookEntity
					factoryToUse = new FactoryClasses.BookEntityFactory();
					break;
				case EntityType.HighscoreEntity:	// HighscoreEntity
					factoryToUse = new FactoryClasses.HighscoreEntityFactory();
					break;
				case EntityType.LessonEntity:	// LessonEntity
					factoryToUse = new FactoryClasses.LessonEntityFactory();
					break;
				case EntityType.MemoboxEntity:	// MemoboxEntity
					factoryToUse = new FactoryClasses.MemoboxEntityFactory();
					break;
				case EntityType.SelectedlessonEntity:	// SelectedlessonEntity
					factoryToUse = new FactoryClasses.SelectedlessonEntityFactory();
					break;
				case EntityType.SeriesEntity:	// SeriesEntity
					factoryToUse = new FactoryClasses.SeriesEntityFactory();
					break;
				case EntityType.UsersEntity:	// UsersEntity
					factoryToUse = new FactoryClasses.UsersEntityFactory();
					break;
				case EntityType.VocableEntity:	// VocableEntity
					factoryToUse = new FactoryClasses.VocableEntityFactory();
					break;
				case EntityType.Cf2LesEntity:	// Cf2LesEntity
					factoryToUse = new FactoryClasses.Cf2LesEntityFactory();
					break;
				case EntityType.ClassattributeEntity:	// ClassattributeEntity
					factoryToUse = new FactoryClasses.ClassattributeEntityFactory();
					break;
				case EntityType.ClassgroupEntity:	// ClassgroupEntity
					factoryToUse = new FactoryClasses.ClassgroupEntityFactory();
					break;
				case EntityType.ClassvalueEntity:	// ClassvalueEntity
					factoryToUse = new FactoryClasses.ClassvalueEntityFactory();
					break;
				case EntityType.CompleteformEntity:	// CompleteformEntity
					factoryToUse = new FactoryClasses.CompleteformEntityFactory();
					break;
				case EntityType.CountercouplesbothEntity:	// CountercouplesbothEntity
					factoryToUse = new FactoryClasses.CountercouplesbothEntityFactory();
					break;
				case EntityType.Cv2CgEntity:	// Cv2CgEntity
					factoryToUse = new FactoryClasses.Cv2CgEntityFactory();
					break;
				case EntityType.ForeignwordEntity:	// ForeignwordEntity
					factoryToUse = new FactoryClasses.ForeignwordEntityFactory();
					break;
				case EntityType.FormEntity:	// FormEntity
					factoryToUse = new FactoryClasses.FormEntityFactory();
					break;
				case EntityType.FormattributeEntity:	// FormattributeEntity
					factoryToUse = new FactoryClasses.FormattributeEntityFactory();
					break;
				case EntityType.FormattributelessonEntity:	// FormattributelessonEntity
					factoryToUse = new FactoryClasses.FormattributelessonEntityFactory();
					break;
				case EntityType.FormvalueEntity:	// FormvalueEntity
					factoryToUse = new FactoryClasses.FormvalueEntityFactory();
					break;
				case EntityType.FormvaluetolessonEntity:	// FormvaluetolessonEntity
					factoryToUse = new FactoryClasses.FormvaluetolessonEntityFactory();
					break;
				case EntityType.Fv2FormEntity:	// Fv2FormEntity
					factoryToUse = new FactoryClasses.Fv2FormEntityFactory();
					break;
				case EntityType.GermanwordEntity:	// GermanwordEntity
					factoryToUse = new FactoryClasses.GermanwordEntityFactory();
					break;
				case EntityType.Gr2Les2CvEntity:	// Gr2Les2CvEntity
					factoryToUse = new FactoryClasses.Gr2Les2CvEntityFactory();
					break;
				case EntityType.Grammar2LessonEntity:	// Grammar2LessonEntity
					factoryToUse = new FactoryClasses.Grammar2LessonEntityFactory();
					break;
				case EntityType.Jun2TransEntity:	// Jun2TransEntity
					factoryToUse = new FactoryClasses.Jun2TransEntityFactory();
					break;
				case EntityType.JunkturEntity:	// JunkturEntity
					factoryToUse = new FactoryClasses.JunkturEntityFactory();
					break;
				case EntityType.LanguageEntity:	// LanguageEntity
					factoryToUse = new FactoryClasses.LanguageEntityFactory();
					break;
				case EntityType.Pre2VocEntity:	// Pre2VocEntity
					factoryToUse = new FactoryClasses.Pre2VocEntityFactory();
					break;
				case EntityType.PrefixEntity:	// PrefixEntity
					factoryToUse = new FactoryClasses.PrefixEntityFactory();
					break;
				case EntityType.ScopeEntity:	// ScopeEntity
					factoryToUse = new FactoryClasses.ScopeEntityFactory();
					break;
				case EntityType.Scope2VocEntity:	// Scope2VocEntity
					factoryToUse = new FactoryClasses.Scope2VocEntityFactory();
					break;
				case EntityType.SenseEntity:	// SenseEntity
					factoryToUse = new FactoryClasses.SenseEntityFactory();
					break;
				case EntityType.Sense2WordEntity:	// Sense2WordEntity
					factoryToUse = new FactoryClasses.Sense2WordEntityFactory();
					break;
				case EntityType.SequencesEntity:	// SequencesEntity
					factoryToUse = new FactoryClasses.SequencesEntityFactory();
					break;
				case EntityType.Series2Sense2WordEntity:	// Series2Sense2WordEntity
					factoryToUse = new FactoryClasses.Series2Sense2WordEntityFactory();
					break;
				case EntityType.Suf2VocEntity:	// Suf2VocEntity
					factoryToUse = new FactoryClasses.Suf2VocEntityFactory();
					break;
				case EntityType.SuffixEntity:	// SuffixEntity
					factoryToUse = new FactoryClasses.SuffixEntityFactory();
					break;
				case EntityType.Trans2LesEntity:	// Trans2LesEntity
					factoryToUse = new FactoryClasses.Trans2LesEntityFactory();
					break;
				case EntityType.TranslationEntity:	// TranslationEntity
					factoryToUse = new FactoryClasses.TranslationEntityFactory();
					break;
				case EntityType.VwArenaEntity:	// VwArenaEntity
					factoryToUse = new FactoryClasses.VwArenaEntityFactory();
					break;
				case EntityType.VwArenaCoinFlectionEntity:	// VwArenaCoinFlectionEntity
					factoryToUse = new FactoryClasses.VwArenaCoinFlectionEntityFactory();
					break;
				case EntityType.VwArenaGwEntity:	// VwArenaGwEntity
					factoryToUse = new FactoryClasses.VwArenaGwEntityFactory();
					break;
				case EntityType.VwMemoboxCountEntity:	// VwMemoboxCountEntity
					factoryToUse = new FactoryClasses.VwMemoboxCountEntityFactory();
					break;
				case EntityType.VwScholaFlectionLessonEntity:	// VwScholaFlectionLessonEntity
					factoryToUse = new FactoryClasses.VwScholaFlectionLessonEntityFactory();
					break;
				case EntityType.VwScholaFormvalueSortEntity:	// VwScholaFormvalueSortEntity
					factoryToUse = new FactoryClasses.VwScholaFormvalueSortEntityFactory();
					break;
				case EntityType.VwVocableFlectionEntity:	// VwVocableFlectionEntity
					factoryToUse = new FactoryClasses.VwVocableFlectionEntityFactory();
					break;
				case EntityType.VwWordclassEntity:	// VwWordclassEntity
					factoryToUse = new FactoryClasses.VwWordclassEntityFactory();
					break;
				case EntityType.Wf2VocEntity:	// Wf2VocEntity
					factoryToUse = new FactoryClasses.Wf2VocEntityFactory();
					break;
				case EntityType.Wk2VocEntity:	// Wk2VocEntity
					factoryToUse = new FactoryClasses.Wk2VocEntityFactory();
					break;
				case EntityType.WordclassEntity:	// WordclassEntity
					factoryToUse = new FactoryClasses.WordclassEntityFactory();
					break;
				case EntityType.WordfamilyEntity:	// WordfamilyEntity
					factoryToUse = new FactoryClasses.WordfamilyEntityFactory();
					break;
				case EntityType.WordkindEntity:	// WordkindEntity
					factoryToUse = new FactoryClasses.WordkindEntityFactory();
					break;
			}
			// A new factory is built on every call and used only once, and the entity comes from
			// its parameterless Create, so no caller-supplied fields are injected.
			return factoryToUse.Create();
		}
	}
}
