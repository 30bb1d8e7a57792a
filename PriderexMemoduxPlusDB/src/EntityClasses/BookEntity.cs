/*
 * Represents one book row through the LLBLGen adapter base class: typed properties read and write
 * the field slots, and changes flow through SetNewFieldValue. Two many-to-one links (the previous
 * book and the series) are cached objects kept in step with the Previousbookid and Seriesid
 * foreign keys by the SetupSync and DesetupSync pairs. Two one-to-many collections (following
 * books and lessons) and a read-only series collection reached through the following books are
 * created lazily. Prefetch paths fill all of these through SetRelatedEntity. Serialization writes
 * these members explicitly and rewires their save handlers on the way back in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Book'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class BookEntity : EntityBase2, ISerializable
{
		/// <summary>
		/// Books whose Previousbookid equals this book's Id, that is, the books that follow this
		/// one; null until first read through Book_ or deserialized.
		/// </summary>
		private EntityCollection<BookEntity>	_book_;
		/// <summary>
		/// Lessons whose Bookid points at this book; created lazily by the Lesson property.
		/// </summary>
		private EntityCollection<LessonEntity>	_lesson;
		/// <summary>
		/// Series of the books that follow this one, filled only by prefetch or by
		/// SetRelatedEntityProperty; it is kept read-only once created.
		/// </summary>
		private EntityCollection<SeriesEntity>	_seriesCollectionViaBook;
		/// <summary>
		/// The previous book, which this book references through Previousbookid; it is set and
		/// cleared only through SetupSyncBook and DesetupSyncBook.
		/// </summary>
		private BookEntity _book;
		/// <summary>
		/// The series this book belongs to, which this book references through Seriesid; it is
		/// managed by SetupSyncSeries and DesetupSyncSeries.
		/// </summary>
		private SeriesEntity _series;
		/// <summary>
		/// Shared by every instance and filled once by the static constructor; the entity-level
		/// dictionary stays empty.
		/// </summary>
		private static Dictionary<string, string>	_customProperties;
		/// <summary>
		/// Maps each of the seven field names to its own, currently empty, dictionary of custom
		/// properties.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;

		#region Statics

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance creation or static member access.</summary>
		static BookEntity()
		{
			// Runs before any instance or static member is used, so CustomProperties and
			// FieldsCustomProperties are never null when read.
			SetupCustomPropertyHashtables();
		}
#endregion

		/// <summary> CTor</summary>
		public BookEntity():base("BookEntity")
		{
			// Builds a new entity with the default fields and validator; IsNew is set to true
			// inside InitClassEmpty.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public BookEntity(IEntityFields2 fields):base("BookEntity")
		{
			// The caller supplies the field set, so no CreateFields call is made and an overriding
			// CreateFields is bypassed here.
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this BookEntity</param>
		public BookEntity(IValidator validator):base("BookEntity")
		{
			// A caller-supplied validator replaces the one from CreateValidator.
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for Book which data should be fetched into this Book object</param>
		public BookEntity(System.Int32 id):base("BookEntity")
		{
			// Initialization must run first so the Id assignment below has a field set to write
			// into.
			InitClassEmpty(CreateValidator(), CreateFields());
			// The Id setter goes through SetNewFieldValue; Id is not a foreign key, so no related
			// entity is reset, and the entity stays marked new.
			Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Book which data should be fetched into this Book object</param>
		/// <param name="validator">The custom validator object for this BookEntity</param>
		public BookEntity(System.Int32 id, IValidator validator):base("BookEntity")
		{
			// The same as the id-only constructor, except that the given validator is installed.
			InitClassEmpty(validator, CreateFields());
			Id = id;
		}

		/// <summary>Private CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected BookEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Members that were empty at serialization time come back as null and are recreated on
			// first access by their properties.
			_book_ = (EntityCollection<BookEntity>)info.GetValue("_book_", typeof(EntityCollection<BookEntity>));
			_lesson = (EntityCollection<LessonEntity>)info.GetValue("_lesson", typeof(EntityCollection<LessonEntity>));
			_seriesCollectionViaBook = (EntityCollection<SeriesEntity>)info.GetValue("_seriesCollectionViaBook", typeof(EntityCollection<SeriesEntity>));
			// A previous book may be absent, so the handler below is hooked only when one came
			// back.
			_book = (BookEntity)info.GetValue("_book", typeof(BookEntity));
			if(_book!=null)
			{
				// The book's AfterSave handler is attached again here, because GetObjectData does
				// not write event handlers.
				_book.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_series = (SeriesEntity)info.GetValue("_series", typeof(SeriesEntity));
			if(_series!=null)
			{
				// The same re-hooking as for the book, so that saving the series raises
				// OnEntityAfterSave on this entity.
				_series.AfterSave+=new EventHandler(OnEntityAfterSave);
			}

			// This runs last, after all members have been restored, so the base class fixes up
			// fields with the related entities already in place.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}

		/// <summary>Sets the field with the index specified to the value specified. Resets the related entity which is referenced by the changed FK field.</summary>
		/// <param name="fieldIndex">Index of the field to set.</param>
		/// <param name="value">The new value.</param>
		/// <returns>true if the value was set, otherwise false</returns>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// The false third argument is passed to the base setter; toReturn is true only when
			// the base accepted the value.
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			// Indexes outside BookFieldIndex skip both the FK reset and the post-set action. For
			// example, an index of 99 simply returns the base result.
			if(toReturn && Enum.IsDefined(typeof(BookFieldIndex), fieldIndex))
			{
				// Changing a foreign key drops the cached related object, because it no longer
				// matches. For example, if Seriesid changes from 3 to 5, _series (series 3) is
				// detached and Series returns null until another series is assigned.
				switch((BookFieldIndex)fieldIndex)
				{
					case BookFieldIndex.Seriesid:
						// True signals the old series to remove this book from its side; false
						// leaves Seriesid alone, because the new value was just written.
						DesetupSyncSeries(true, false);
						break;
					case BookFieldIndex.Previousbookid:
						// The same as for Seriesid: the old previous book is told to drop this
						// book from its Book_ list, and the new Previousbookid is kept.
						DesetupSyncBook(true, false);
						break;
				}
				// This raises the base change handling for the field by name, and only after the
				// related object has been detached.
				base.PostFieldValueSetAction(toReturn, this.Fields[fieldIndex].Name);
			}
			return toReturn;
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// Used for late binding by property name; unknown names fall through to the default
			// branch and are ignored.
			switch(propertyName)
			{
				case "Book":
					// The property setter does the work, so the other book's Book_ collection is
					// updated too.
					this.Book = (BookEntity)entity;
					break;
				case "Series":
					this.Series = (SeriesEntity)entity;
					break;
				case "Book_":
					// Adding to Book_ goes through a collection whose containing entity is this
					// book, linked under "Book".
					this.Book_.Add((BookEntity)entity);
					break;
				case "Lesson":
					this.Lesson.Add((LessonEntity)entity);
					break;
				case "SeriesCollectionViaBook":
					// The collection is read-only from creation, so it is unlocked only for this
					// one Add and locked again at once.
					this.SeriesCollectionViaBook.IsReadOnly = false;
					this.SeriesCollectionViaBook.Add((SeriesEntity)entity);
					this.SeriesCollectionViaBook.IsReadOnly = true;
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// The prefetch logic calls this; each case links the entity and then raises
			// OnRelatedEntitySet so listeners see the change. SeriesCollectionViaBook has no case
			// here, so it is not filled through this path.
			switch(fieldName)
			{
				case "Book":
					// SetupSyncBook first detaches any current previous book, then caches and
					// syncs the new one.
					SetupSyncBook(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Series":
					SetupSyncSeries(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Book_":
					// Touching Book_ creates the collection if it does not exist yet, so prefetch
					// can add to it safely.
					this.Book_.Add((BookEntity)relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Lesson":
					this.Lesson.Add((LessonEntity)relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="relatedEntity">Entity to unset all relations to</param>
		/// <param name="fieldName">Name of property which points to the (collection) of entities to unset the relation with. </param>
		/// <param name="signalRelatedEntityManyToOne">If set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Called from the other side of a relation, so the many-to-one cases pass false for
			// signalling, which avoids calling back into the caller.
			switch(fieldName)
			{
				case "Book":
					// True resets Previousbookid, because this book no longer points at any
					// previous book.
					DesetupSyncBook(false, true);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Series":
					DesetupSyncSeries(false, true);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Book_":
					// The removal goes through the base helper, which uses
					// signalRelatedEntityManyToOne to decide whether the removed book is told to
					// clear its own Book link.
					base.PerformRelatedEntityRemoval(this.Book_, relatedEntity, signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Lesson":
					base.PerformRelatedEntityRemoval(this.Lesson, relatedEntity, signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entity references which should be persisted after this entity.</summary>
		/// <returns>List of entity references which should be persisted after this entity</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Always empty, because no related entity here holds a foreign key that depends on
			// this book being saved first.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity references which should be persisted before this entity.</summary>
		/// <returns>List of entity references which should be persisted before this entity</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// The previous book and the series are returned so they are saved before this book;
			// this book's Previousbookid and Seriesid need their keys.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_book!=null)
			{
				toReturn.Add(_book);
			}
			if(_series!=null)
			{
				toReturn.Add(_series);
			}

			return toReturn;
		}
		
		/// <summary>Gets a list of all IEntityCollections stored in this Entity. The contents of the list is used by the DataAccessAdapter to perform recursive saves.</summary>
		/// <returns>IEntityCollections stored in this Entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Only Book_ and Lesson are returned for recursive saves; SeriesCollectionViaBook is
			// read-only and is not saved through this entity. Reading the properties here creates
			// empty collections if none exist yet.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.Book_);
			toReturn.Add(this.Lesson);
			return toReturn;
		}


		#region Custom Serializer methods

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Empty or absent collections are written as null to keep the stream small. The
			// deserialization constructor then leaves them null until their properties are read.
			info.AddValue("_book_", ((_book_!=null) && (_book_.Count>0)) ? _book_ : null);
			info.AddValue("_lesson", ((_lesson!=null) && (_lesson.Count>0)) ? _lesson : null);
			info.AddValue("_seriesCollectionViaBook", ((_seriesCollectionViaBook!=null) && (_seriesCollectionViaBook.Count>0)) ? _seriesCollectionViaBook : null);
			// The many-to-one references are written as they are, including null, so the
			// constructor can test them before hooking AfterSave.
			info.AddValue("_book", _book);
			info.AddValue("_series", _series);
			// The base data is written after the members; the deserialization constructor reads in
			// its own order, keyed by name.
			base.GetObjectData(info, context);
		}
		#endregion


		/// <summary>Constructs a filter on the unique constraint defined on the fields Band and Title, using the current values of these fields.</summary>
		/// <returns></returns>
		public IPredicateExpression ConstructFilterForUCBandTitle()
		{
			// The equality predicates on Band and Title are added one after another, and Add joins
			// them with AND in a PredicateExpression. The result can be used to look for a row
			// that clashes on that pair.
			IPredicateExpression toReturn = new PredicateExpression();
			toReturn.Add(new FieldCompareValuePredicate(this.Fields[(int)BookFieldIndex.Band], null, ComparisonOperator.Equal));
			toReturn.Add(new FieldCompareValuePredicate(this.Fields[(int)BookFieldIndex.Title], null, ComparisonOperator.Equal));
			return toReturn;
		}


		/// <summary>Tests the original value of a field for NULL.</summary>
		/// <param name="fieldIndex">Field to test</param>
		/// <returns>True is the original value in the field is NULL, otherwise false</returns>
		public bool TestOriginalFieldValueForNull(BookFieldIndex fieldIndex)
		{
			// This reads the IsNull flag of the field object, not the current value; the current
			// value is tested by the method below.
			return Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Tests the current value of a field for NULL.</summary>
		/// <param name="fieldIndex">Field to test</param>
		/// <returns>True is the current value in the field is null, otherwise false</returns>
		public bool TestCurrentFieldValueForNull(BookFieldIndex fieldIndex)
		{
			// This goes through the base check on the current value, which can differ from the
			// IsNull flag above after a field has been set.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		#region RelationInfo retrieval methods

		/// <summary>Gets the relation info for the related collection 'Book_'. Useful for using relations with prefetch paths. </summary>
		public virtual IRelationPredicateBucket GetRelationInfoBook_()
		{
			// Selects the books that name this book as their previous book. For example, if this
			// Id is 7, it matches every book with Previousbookid 7.
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();

			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(BookFieldIndex.Previousbookid), null, ComparisonOperator.Equal, this.Id));

			return toReturn;
		}

		/// <summary>Gets the relation info for the related collection 'Lesson'. Useful for using relations with prefetch paths. </summary>
		public virtual IRelationPredicateBucket GetRelationInfoLesson()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();

			// Selects the lessons whose Bookid equals this book's Id.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(LessonFieldIndex.Bookid), null, ComparisonOperator.Equal, this.Id));

			return toReturn;
		}

		/// <summary>Gets the relation info for the related collection 'SeriesCollectionViaBook'. Useful for using relations with prefetch paths. </summary>
		public virtual IRelationPredicateBucket GetRelationInfoSeriesCollectionViaBook()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();

			// The aliases chain the joins: this book (__BookEntity__) joins to its following books
			// (Book_) on Previousbookid, and then Book_ joins to Series on Seriesid.
			toReturn.Relations.Add(BookEntity.Relations.BookEntityUsingPreviousbookid, "__BookEntity__", "Book_", JoinHint.None);
			toReturn.Relations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid, "Book_", string.Empty, JoinHint.None);

			// This restricts the start of the chain to this book, so the result is the series of
			// the books that follow it.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(BookFieldIndex.Id), null, ComparisonOperator.Equal, this.Id, "__BookEntity__"));

			return toReturn;
		}
		
		#endregion

		#region GetRelationInfo methods of related entities to this type

		/// <summary>Gets the relation info from this entity to the related entity 'Book'. Useful for using relations with prefetch paths. </summary>
		/// <returns>IRelationPredicateBucket with all relation information to Book</returns>
		public virtual IRelationPredicateBucket GetRelationInfoBook()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();

			// Matches the single book whose Id equals this book's Previousbookid; the nullable
			// value is passed as it is.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(BookFieldIndex.Id), null, ComparisonOperator.Equal, this.Previousbookid));

			return toReturn;
		}

		/// <summary>Gets the relation info from this entity to the related entity 'Series'. Useful for using relations with prefetch paths. </summary>
		/// <returns>IRelationPredicateBucket with all relation information to Series</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSeries()
		{
			IRelationPredicateBucket toReturn = new RelationPredicateBucket();

			// Matches the series whose Id equals Seriesid. An unset Seriesid reads as the Int32
			// default from the property getter.
			toReturn.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(SeriesFieldIndex.Id), null, ComparisonOperator.Equal, this.Seriesid));

			return toReturn;
		}
		#endregion

		/// <summary>
		/// Performs the creation of this entity object's IEntityFields2 collection. Will be called from within the ctors.
		/// </summary>
		/// <returns>Fields collection.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			// Virtual, so a subclass can supply another field set; the constructors that take
			// fields skip this call.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.BookEntity);
		}
		

		/// <summary>Creates and returns a new EntityFactory instance capable of producing entity objects of this EntityType</summary>
		/// <returns>New entity factory of the type T</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The base class uses this factory to create further BookEntity instances.
			return new BookEntityFactory();
		}
		
		/// <summary>Will add all Entity bound objects which are direct members of this entity to the ActiveContext of this object.</summary>
		protected override void AddInternalsToContext()
		{
			// add direct entity collections
			if(_book_ != null)
			{
				// Only members that already exist are enlisted; a collection created lazily later
				// is not added here.
				_book_.ActiveContext = ActiveContext;
			}
			if(_lesson != null)
			{
				_lesson.ActiveContext = ActiveContext;
			}
			if(_seriesCollectionViaBook != null)
			{
				_seriesCollectionViaBook.ActiveContext = ActiveContext;
			}

			// add direct entities
			if(_book != null)
			{
				// The related single entities join the same context as this book.
				_book.ActiveContext = ActiveContext;
			}
			if(_series != null)
			{
				_series.ActiveContext = ActiveContext;
			}
		}
		
		/// <summary>Initializes the member vars to NULL.</summary>
		protected virtual void InitClassMembers()
		{
			// Resets every cached relation so that a new or reinitialized entity starts with no
			// links; the properties then create collections on demand.
			_book_= null;
			_lesson= null;
			_seriesCollectionViaBook= null;
			_book= null;
			_series= null;
 
		}
		
		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Fresh dictionaries are created here, so the static state is set exactly once per
			// application domain.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			// Each field gets its own dictionary instance; the variable is reused only as a
			// temporary for the Add calls.
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Seriesid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Previousbookid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Band", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Picturename", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _book</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncBook(bool signalRelatedEntity, bool resetFKFields)
		{
			// This unhooks the change handler and, depending on the flags, tells the old book to
			// drop this book from its Book_ list and clears Previousbookid. The field is nulled
			// afterwards, whatever the flags are.
			this.PerformDesetupSyncRelatedEntity( _book, new PropertyChangedEventHandler( OnBookPropertyChanged ), "Book", BookEntity.Relations.BookEntityUsingIdPreviousbookid, true, signalRelatedEntity, "Book_", resetFKFields, new int[] { (int)BookFieldIndex.Previousbookid } );
			_book = null;
		}
		
		/// <summary> setups the sync logic for member _book</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncBook(IEntity2 relatedEntity)
		{
			// Any existing previous book is fully detached first, with its FK reset and the old
			// side signalled, so this book never stays in two books' Book_ lists.
			if(_book!=relatedEntity)
			{
				DesetupSyncBook(true, true);
				_book = (BookEntity)relatedEntity;
				// The empty string array means no properties of the related book are copied into this
				// entity when it changes.
				this.PerformSetupSyncRelatedEntity( _book, new PropertyChangedEventHandler( OnBookPropertyChanged ), "Book", BookEntity.Relations.BookEntityUsingIdPreviousbookid, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are forwarded by related entities.</summary>
		/// <param name="sender">The object which sends the notification.</param>
		/// <param name="e">Event arguments which contain the property name.</param>
		private void OnBookPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every property name falls to the default branch, so forwarded changes cause no
			// action. The handler gives setup and desetup a matching delegate to add and remove.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary> Removes the sync logic for member _series</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSeries(bool signalRelatedEntity, bool resetFKFields)
		{
			// This mirrors DesetupSyncBook for the series link: "Book" names the collection on the
			// series side, and Seriesid is the FK that may be reset.
			this.PerformDesetupSyncRelatedEntity( _series, new PropertyChangedEventHandler( OnSeriesPropertyChanged ), "Series", BookEntity.Relations.SeriesEntityUsingSeriesid, true, signalRelatedEntity, "Book", resetFKFields, new int[] { (int)BookFieldIndex.Seriesid } );
			_series = null;
		}
		
		/// <summary> setups the sync logic for member _series</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSeries(IEntity2 relatedEntity)
		{
			// The old series is detached and signalled before the new one is cached, so this book
			// is not left in two series.
			if(_series!=relatedEntity)
			{
				DesetupSyncSeries(true, true);
				_series = (SeriesEntity)relatedEntity;
				// As with the book, no property of the series is copied into this entity.
				this.PerformSetupSyncRelatedEntity( _series, new PropertyChangedEventHandler( OnSeriesPropertyChanged ), "Series", BookEntity.Relations.SeriesEntityUsingSeriesid, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications which are forwarded by related entities.</summary>
		/// <param name="sender">The object which sends the notification.</param>
		/// <param name="e">Event arguments which contain the property name.</param>
		private void OnSeriesPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Like OnBookPropertyChanged, this takes no action for any property name.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this BookEntity</param>
		/// <param name="fields">Fields of this entity</param>
 		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The order matters here: members are nulled before the fields are assigned, and
			// OnInitialized runs only after the fields, IsNew and the validator are all in place.
			OnInitializing();
			InitClassMembers();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;
			
			OnInitialized();
		}

		/// <summary>Creates a new BookRelations instance and returns it</summary>
		public static BookRelations Relations
		{
			// A new BookRelations is returned on every read, so callers get their own instance
			// each time.
			get	{ return new BookRelations(); }
		}

		/// <summary>Dictionary which stores the custom properties (value) per name (string).</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Book' for this entity. This property is only usable in prefetch paths.</summary>
		public static IPrefetchPathElement2 PrefetchPathBook_
		{
			get
			{
				// The prefetch element for following books: a one-to-many relation from Book to
				// Book over Previousbookid, filled under the name "Book_".
				return new PrefetchPathElement2(new EntityCollection<BookEntity>(new BookEntityFactory()), BookEntity.Relations.BookEntityUsingPreviousbookid, (int)EntityType.BookEntity, (int)EntityType.BookEntity, 0, null, null, null, null, "Book_", RelationType.OneToMany);
			}
		}
		/// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Lesson' for this entity. This property is only usable in prefetch paths.</summary>
		public static IPrefetchPathElement2 PrefetchPathLesson
		{
			get
			{
				// The lessons are fetched over Bookid and delivered to SetRelatedEntity under the
				// name "Lesson".
				return new PrefetchPathElement2(new EntityCollection<LessonEntity>(new LessonEntityFactory()), BookEntity.Relations.LessonEntityUsingBookid, (int)EntityType.BookEntity, (int)EntityType.LessonEntity, 0, null, null, null, null, "Lesson", RelationType.OneToMany);
			}
		}

		/// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'Series' via the related 'Book' entities. This property is only usable in prefetch paths.</summary>
		public static IPrefetchPathElement2 PrefetchPathSeriesCollectionViaBook
		{
			get
			{
				// Builds the same two-join chain that GetRelationInfoSeriesCollectionViaBook uses,
				// for the many-to-many prefetch.
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = BookEntity.Relations.BookEntityUsingPreviousbookid;
				// The intermediate relation is given the Book_ alias so that it lines up with the
				// alias used in the relations collection below.
				intermediateRelation.SetAliases(string.Empty, "Book_");
				relations.Add(BookEntity.Relations.BookEntityUsingPreviousbookid, "__BookEntity__", "Book_", JoinHint.None);
				relations.Add(BookEntity.Relations.SeriesEntityUsingSeriesid, "Book_", string.Empty, JoinHint.None);
				// The result is delivered under "SeriesCollectionViaBook" as a many-to-many
				// element.
				return new PrefetchPathElement2(new EntityCollection<SeriesEntity>(new SeriesEntityFactory()), intermediateRelation, (int)EntityType.BookEntity, (int)EntityType.SeriesEntity, 0, null, null, relations, null, "SeriesCollectionViaBook", RelationType.ManyToMany);
			}
		}

		/// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entity of type 'Book' for this entity. This property is only usable in prefetch paths.</summary>
		public static IPrefetchPathElement2 PrefetchPathBook
		{
			get
			{
				// The previous book is fetched as the many-to-one side by the relation on Id and
				// Previousbookid, and set under "Book".
				return new PrefetchPathElement2(new EntityCollection(new BookEntityFactory()), BookEntity.Relations.BookEntityUsingIdPreviousbookid, (int)EntityType.BookEntity, (int)EntityType.BookEntity, 0, null, null, null, null, "Book", RelationType.ManyToOne);
			}
		}

		/// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entity of type 'Series' for this entity. This property is only usable in prefetch paths.</summary>
		public static IPrefetchPathElement2 PrefetchPathSeries
		{
			get
			{
				// The series is fetched as the many-to-one side and set under "Series" through
				// SetupSyncSeries.
				return new PrefetchPathElement2(new EntityCollection(new SeriesEntityFactory()), BookEntity.Relations.SeriesEntityUsingSeriesid, (int)EntityType.BookEntity, (int)EntityType.SeriesEntity, 0, null, null, null, null, "Series", RelationType.ManyToOne);
			}
		}

		/// <summary>Dictionary which stores the custom properties (value) per name (string).</summary>
		[Browsable(false)]
		[XmlIgnore]
		public virtual Dictionary<string, string> CustomPropertiesOfType
		{
			// An instance-level route to the static dictionary; it is hidden from designers and
			// from XML serialization.
			get { return CustomProperties; }
		}

		/// <summary>Dictionary which stores per field name (string) the custom properties (Dictionary).</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Dictionary which stores per field name (string) the custom properties (Dictionary).</summary>
		[XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			// Returns the static per-field dictionary; every instance sees the same object.
			get { return FieldsCustomProperties; }
		}

		/// <summary>The Id property of the Entity Book<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				// A NULL column comes back as null, so the getter falls back to the type default
				// to keep the Int32 cast from failing.
				object valueToReturn = GetCurrentFieldValue((int)BookFieldIndex.Id);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// The Id is set through SetNewFieldValue, so change tracking applies to it like any
			// other field.
			set	{ SetNewFieldValue((int)BookFieldIndex.Id, value); }
		}
		/// <summary>The Seriesid property of the Entity Book<br/><br/></summary>
		public virtual System.Int32 Seriesid
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)BookFieldIndex.Seriesid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// Assigning a different Seriesid detaches the cached Series through SetNewFieldValue.
			set	{ SetNewFieldValue((int)BookFieldIndex.Seriesid, value); }
		}
		/// <summary>The Previousbookid property of the Entity Book<br/><br/></summary>
		public virtual System.Nullable<System.Int32> Previousbookid
		{
			// The nullable type keeps NULL distinct from 0, so a book with no previous book reads
			// as null and not as a default.
			get { return (System.Nullable<System.Int32>)GetCurrentFieldValue((int)BookFieldIndex.Previousbookid); }
			// Assigning a new value detaches the cached Book through SetNewFieldValue.
			set	{ SetNewFieldValue((int)BookFieldIndex.Previousbookid, value); }
		}
		/// <summary>The Band property of the Entity Book<br/><br/></summary>
		public virtual System.Int32 Band
		{
			get
			{
				// As with Id, a NULL value is replaced by the Int32 type default before the cast.
				object valueToReturn = GetCurrentFieldValue((int)BookFieldIndex.Band);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	{ SetNewFieldValue((int)BookFieldIndex.Band, value); }
		}
		/// <summary>The Title property of the Entity Book<br/><br/></summary>
		public virtual System.String Title
		{
			get
			{
				// A NULL value is replaced by the String type default from TypeDefaultValue.
				object valueToReturn = GetCurrentFieldValue((int)BookFieldIndex.Title);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)BookFieldIndex.Title, value); }
		}
		/// <summary>The Description property of the Entity Book<br/><br/></summary>
		public virtual System.String Description
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)BookFieldIndex.Description);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)BookFieldIndex.Description, value); }
		}
		/// <summary>The Picturename property of the Entity Book<br/><br/></summary>
		public virtual System.String Picturename
		{
			get
			{
				object valueToReturn = GetCurrentFieldValue((int)BookFieldIndex.Picturename);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)BookFieldIndex.Picturename, value); }
		}
		/// <summary>Gets the EntityCollection with the related entities of type 'BookEntity' which are related to this entity via a relation of type '1:n'. The collection is created on first access.</summary>
		[TypeContainedAttribute(typeof(BookEntity))]
		public virtual Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<BookEntity> Book_
		{
			get
			{
				if(_book_==null)
				{
					// The collection is created on first read and tied to this book under "Book",
					// so books added to it are linked back to this one.
					_book_ = new EntityCollection<BookEntity>(new BookEntityFactory());
					_book_.SetContainingEntityInfo(this, "Book");
				}
				return _book_;
			}
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'LessonEntity' which are related to this entity via a relation of type '1:n'. The collection is created on first access.</summary>
		[TypeContainedAttribute(typeof(LessonEntity))]
		public virtual Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<LessonEntity> Lesson
		{
			get
			{
				if(_lesson==null)
				{
					// This is also tied under "Book", the property name on the lesson side that
					// points back to this book.
					_lesson = new EntityCollection<LessonEntity>(new LessonEntityFactory());
					_lesson.SetContainingEntityInfo(this, "Book");
				}
				return _lesson;
			}
		}
		/// <summary>Gets the n:m related collection of type EntityCollection&lt;SeriesEntity&gt;, using a relation over a m:n relation between the following 2 entities: 'Book', 'Series'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(SeriesEntity))]
		public virtual EntityCollection<SeriesEntity> SeriesCollectionViaBook
		{
			get
			{
				if(_seriesCollectionViaBook==null)
				{
					_seriesCollectionViaBook = new EntityCollection<SeriesEntity>(new SeriesEntityFactory());
					// The collection is locked as soon as it is created; only
					// SetRelatedEntityProperty unlocks it, and only briefly.
					_seriesCollectionViaBook.IsReadOnly = true;
				}
				return _seriesCollectionViaBook;
			}
		}
		/// <summary>Gets / sets related entity of type 'BookEntity' which has a 1:n relation with the current entity (many-to-one). Will set this BookEntity entity as a related entity of type 'BookEntity'.</summary>
		[Browsable(false)]
		public virtual BookEntity Book
		{
			get
			{
				return _book;
			}
			set
			{
				// During deserialization the link is set directly, because the other side is still
				// being rebuilt.
				if(IsDeserializing)
				{
					SetupSyncBook(value);
				}
				else
				{
					if(value==null)
					{
						if(_book != null)
						{
							// Clearing the link goes through the old book, which removes this book
							// from its Book_ list; UnsetRelatedEntity then detaches _book here.
							_book.UnsetRelatedEntity(this, "Book_");
						}
					}
					else
					{
						// Setting the link goes through the new book: its SetRelatedEntity adds
						// this book to its Book_ collection, and _book is not assigned directly in
						// this setter.
						value.SetRelatedEntity(this, "Book_");
					}
				}
			}
		}

		/// <summary>Gets / sets related entity of type 'SeriesEntity' which has a 1:n relation with the current entity (many-to-one). Will set this SeriesEntity entity as a related entity of type 'BookEntity'.</summary>
		[Browsable(false)]
		public virtual SeriesEntity Series
		{
			get
			{
				if((_series == null) && LazyLoadDue("Series", false)) { this.Series = FetchRelatedEntity<SeriesEntity>(new SeriesEntityFactory(), GetRelationInfoSeries()); }
				return _series;
			}
			set
			{
				if(IsDeserializing)
				{
					// As with Book, the link is wired directly while deserializing.
					SetupSyncSeries(value);
				}
				else
				{
					if(value==null)
					{
						if(_series != null)
						{
							// The series is asked to unset this book under its "Book" collection
							// name; the matching cleanup here happens in UnsetRelatedEntity.
							_series.UnsetRelatedEntity(this, "Book");
						}
					}
					else
					{
						// The new series receives this book through its own SetRelatedEntity,
						// under "Book".
						value.SetRelatedEntity(this, "Book");
					}
				}
			}
		}

		/// <summary>
		/// LLBL Gen Pro hierarchy information. This entity is not part of an inheritance hierarchy.
		/// </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// No inheritance hierarchy applies, so the base class uses no type filtering for this
			// entity.
			get {return InheritanceHierarchyType.None;}
		}
		
		/// <summary>
		/// LLBL Gen Pro subtype information. This entity is not a subtype.
		/// </summary>
		protected override bool LLBLGenProIsSubType
		{
			get {return false;}
		}		
						
		/// <summary>
		/// LLBL Gen Pro entity type value representing the value of the enum value in the typed list EntityType
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			// This ties instances to the BookEntity value used by the factories and the prefetch
			// elements above.
			get { return (int)EntityType.BookEntity; }
		}

	}
}
