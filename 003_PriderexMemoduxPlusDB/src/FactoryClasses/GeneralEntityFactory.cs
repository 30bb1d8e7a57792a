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
			}
			// A new factory is built on every call and used only once, and the entity comes from
			// its parameterless Create, so no caller-supplied fields are injected.
			return factoryToUse.Create();
		}
	}
}
