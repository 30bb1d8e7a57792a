///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Lesson'.<br/><br/></summary>
	[Serializable]
	public class LessonEntity : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Lazily created by the Memobox property, so it is null until first access or until
		/// deserialization restores a non-empty collection. Code that reads the field directly must
		/// handle null.
		/// </summary>
		private EntityCollection<MemoboxEntity>	_memobox;
		/// <summary>
		/// Follows the same lazy pattern as _memobox and holds the 1:n Selectedlesson rows whose
		/// Lessonid points at this lesson.
		/// </summary>
		private EntityCollection<SelectedlessonEntity>	_selectedlesson;
		/// <summary>
		/// Read-only m:n collection of users reached through Memobox rows. Only
		/// SetRelatedEntityProperty unlocks it, and only for a single Add.
		/// </summary>
		private EntityCollection<UsersEntity>	_usersCollectionViaMemobox;
		/// <summary>
		/// Read-only m:n collection of users reached through Selectedlesson rows. Like
		/// _usersCollectionViaMemobox, it is unlocked only inside SetRelatedEntityProperty.
		/// </summary>
		private EntityCollection<UsersEntity>	_usersCollectionViaSelectedlesson;
		/// <summary>
		/// Read-only m:n collection of vocables reached through Memobox rows, handled the same way
		/// as the two users collections.
		/// </summary>
		private EntityCollection<VocableEntity>	_vocableCollectionViaMemobox;
		/// <summary>
		/// The single book on the many-to-one side. It changes only through SetupSyncBook and
		/// DesetupSyncBook, which keep the event wiring and the Bookid foreign key in step.
		/// </summary>
		private BookEntity _book;
		/// <summary>
		/// Type-wide custom properties, created empty once by the static constructor. Every
		/// instance shares them through CustomProperties and CustomPropertiesOfType.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>
		/// Per-field custom properties keyed by field name. Each of the ten fields gets its own
		/// empty inner dictionary, so a lookup by any of those names succeeds.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static LessonEntity()
		{
			// Runs once, before the type is first used. SetupCustomPropertyHashtables uses
			// Dictionary.Add, which would throw on duplicate keys if it ran twice, so it is called
			// only from here.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor
		/// <remarks>
		/// See the class FAQ for information about how to declaratively define validators.</remarks>
		/// </summary>
		public LessonEntity() : base("LessonEntity")
		{
			// Every public constructor goes through InitClassEmpty, which sets IsNew to true. A
			// lesson built this way therefore starts out as a new entity.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public LessonEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) : base("LessonEntity")
		{
			// Uses the fields object the caller supplies instead of a fresh one from the factory,
			// and keeps the default validator.
			InitClassEmpty(CreateValidator(), fields);
		}
		
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this LessonEntity</param>
		public LessonEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("LessonEntity")
		{
			// Keeps the caller's validator but builds a fresh fields object through CreateFields.
			InitClassEmpty(validator, CreateFields());
		}
				
		/// <summary> CTor. Using this constructor will create this Entity and retrieve the corresponding data by fetching it using the pk value specified.</summary>
		/// <param name="id">PK value for Lesson. When set to default value, no fetch will be performed.</param>
		public LessonEntity(System.Int32 id) : base("LessonEntity")
		{
			// Initialization must run first, because Id is written into Fields, which
			// InitClassEmpty assigns.
			InitClassEmpty(CreateValidator(), CreateFields());
			// Only assigns the key through SetNewFieldValue. Nothing in this constructor reads
			// from the database, and IsNew stays true.
			this.Id = id;
		}

		/// <summary> CTor. Using this constructor will create this Entity and retrieve the corresponding data by fetching it using the pk value specified.</summary>
		/// <param name="id">PK value for Lesson. When set to default value, no fetch will be performed.</param>
		/// <param name="validator">The custom validator object for this LessonEntity</param>
		public LessonEntity(System.Int32 id, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("LessonEntity")
		{
			// Same as the id-only constructor, but attaches the caller's validator.
			InitClassEmpty(validator, CreateFields());
			this.Id = id;
		}

		/// <summary> Private CTor, for (de)serialization</summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected LessonEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// GetObjectData writes null for a missing or empty collection, so each of these reads
			// can yield null. The lazy properties then create an empty collection on first access.
			_memobox = (EntityCollection<MemoboxEntity>)info.GetValue("_memobox", typeof(EntityCollection<MemoboxEntity>));
			_selectedlesson = (EntityCollection<SelectedlessonEntity>)info.GetValue("_selectedlesson", typeof(EntityCollection<SelectedlessonEntity>));
			_usersCollectionViaMemobox = (EntityCollection<UsersEntity>)info.GetValue("_usersCollectionViaMemobox", typeof(EntityCollection<UsersEntity>));
			_usersCollectionViaSelectedlesson = (EntityCollection<UsersEntity>)info.GetValue("_usersCollectionViaSelectedlesson", typeof(EntityCollection<UsersEntity>));
			_vocableCollectionViaMemobox = (EntityCollection<VocableEntity>)info.GetValue("_vocableCollectionViaMemobox", typeof(EntityCollection<VocableEntity>));
			// The book is always written during serialization, even when it is null, so this read
			// matches that entry.
			_book = (BookEntity)info.GetValue("_book", typeof(BookEntity));

			// Only a non-null book can be hooked. The AfterSave subscription lets this lesson run
			// OnEntityAfterSave when the restored book is saved.
			if(_book!=null)
			{
				_book.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			// Runs after all members are restored, so the base class finishes the restored state
			// with the shared field-info provider.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}


		/// <summary>Sets the value of the field which corresponds with the passed in field index.</summary>
		/// <remarks>Multiple field values can be updated at once with this method, which performs only one update query.</remarks>
		/// <param name="fieldIndex">Index of the field to set.</param>
		/// <param name="value">Value to set. Has to be of the type as the type definition of the field specifies.</param>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// The base call is made with false as its last argument. The post-set notification is
			// instead raised below, after the book cleanup, and only for indices defined in
			// LessonFieldIndex.
			bool result = base.SetNewFieldValue(fieldIndex, value, false);
			// An index outside LessonFieldIndex still returns the base result, but skips both the
			// cleanup and PostFieldValueSetAction.
			if(result && Enum.IsDefined(typeof(LessonFieldIndex), fieldIndex))
			{
				LessonFieldIndex fieldToSet = (LessonFieldIndex)fieldIndex;
				switch(fieldToSet)
				{
					// A new foreign key means the cached Book may no longer match. Example: Bookid
					// goes from 3 to 5, so the book with Id 3 is unhooked and _book becomes null,
					// while resetFKFields false keeps the new value 5.
					case LessonFieldIndex.Bookid:
						DesetupSyncBook(true, false);
						break;
				}
				// Raised only when the base reported success, and passes the field's name taken
				// from Fields.
				base.PostFieldValueSetAction(result, Fields[fieldIndex].Name);
			}
			return result;
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity)
		{
			// Attaches an entity by navigator name. An unknown name is ignored without an error.
			switch(propertyName)
			{
				case "Book":
					// Goes through the Book setter, which hands the work to the book's own
					// SetRelatedEntity rather than assigning _book directly.
					this.Book = (BookEntity)entity;
					break;
				case "Memobox":
					this.Memobox.Add((MemoboxEntity)entity);
					break;
				case "Selectedlesson":
					this.Selectedlesson.Add((SelectedlessonEntity)entity);
					break;
				case "UsersCollectionViaMemobox":
					// The m:n collections are kept read-only. The flag is lifted for this single
					// Add and set back right after; the same three steps repeat for the other two
					// m:n navigators.
					this.UsersCollectionViaMemobox.IsReadOnly = false;
					this.UsersCollectionViaMemobox.Add((UsersEntity)entity);
					this.UsersCollectionViaMemobox.IsReadOnly = true;
					break;
				case "UsersCollectionViaSelectedlesson":
					this.UsersCollectionViaSelectedlesson.IsReadOnly = false;
					this.UsersCollectionViaSelectedlesson.Add((UsersEntity)entity);
					this.UsersCollectionViaSelectedlesson.IsReadOnly = true;
					break;
				case "VocableCollectionViaMemobox":
					this.VocableCollectionViaMemobox.IsReadOnly = false;
					this.VocableCollectionViaMemobox.Add((VocableEntity)entity);
					this.VocableCollectionViaMemobox.IsReadOnly = true;
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity property.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName)
		{
			// Handles only Book and the two 1:n collections. The m:n navigators fall to the
			// default case and are not tracked here.
			switch(fieldName)
			{
				case "Book":
					// SetupSyncBook first detaches any previous book, then stores and hooks the
					// new one. Only after that is OnRelatedEntitySet called.
					SetupSyncBook(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Memobox":
					this.Memobox.Add((MemoboxEntity)relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Selectedlesson":
					this.Selectedlesson.Add((SelectedlessonEntity)relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the related entity property which maps to the passed in field name. </summary>
		/// <param name="relatedEntity">Entity which is related to this entity.</param>
		/// <param name="fieldName">Name of the field in the relation this entity has to the related entity's type which maps to the related entity.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to TRUE the 1:N or 1:1 side of the relation will be notified of the change</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Mirrors SetRelatedEntity: the m:n navigators again fall to the default case.
			switch(fieldName)
			{
				case "Book":
					// For the book, resetFKFields is true, so Bookid is reset as well as _book
					// cleared. This differs from the path in SetNewFieldValue, which keeps the
					// newly set key.
					DesetupSyncBook(false, true);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Memobox":
					// Removal goes through the base helper. signalRelatedEntityManyToOne is passed
					// on so the helper decides whether the removed entity is also told.
					base.PerformRelatedEntityRemoval(this.Memobox, relatedEntity, signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Selectedlesson":
					base.PerformRelatedEntityRemoval(this.Selectedlesson, relatedEntity, signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}	

		/// <summary>Gets a list of all entities where this entity is a target entity</summary>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Nothing is added before returning, so this list is always empty for a lesson.
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();

			return toReturn;
		}
		
		/// <summary>Gets a list of all entities where this entity is a source entity</summary>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			// The book is the only entity listed, and only once one is linked. With no book the
			// list is empty.
			if(_book!=null)
			{
				toReturn.Add(_book);
			}

			return toReturn;
		}
		
		/// <summary>Gets a list of all member entity collections which have their entity as syncable semantics</summary>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			// Only the two 1:n collections are reported; the read-only m:n collections are left
			// out. Reading the properties here creates either collection if it is still null.
			toReturn.Add(this.Memobox);
			toReturn.Add(this.Selectedlesson);
			return toReturn;
		}

		/// <summary> Stores instance information during serialization</summary>
		/// <param name="info">SerializationInfo object</param>
		/// <param name="context">StreamingContext object</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// An empty collection is written as null. Example: a lesson with zero memo boxes
			// serializes _memobox as null, reads it back as null, and the Memobox property
			// recreates an empty collection on demand.
			info.AddValue("_memobox", ((_memobox!=null) && (_memobox.Count>0) ? _memobox : null));
			info.AddValue("_selectedlesson", ((_selectedlesson!=null) && (_selectedlesson.Count>0) ? _selectedlesson : null));
			info.AddValue("_usersCollectionViaMemobox", ((_usersCollectionViaMemobox!=null) && (_usersCollectionViaMemobox.Count>0) ? _usersCollectionViaMemobox : null));
			info.AddValue("_usersCollectionViaSelectedlesson", ((_usersCollectionViaSelectedlesson!=null) && (_usersCollectionViaSelectedlesson.Count>0) ? _usersCollectionViaSelectedlesson : null));
			info.AddValue("_vocableCollectionViaMemobox", ((_vocableCollectionViaMemobox!=null) && (_vocableCollectionViaMemobox.Count>0) ? _vocableCollectionViaMemobox : null));
			// Unlike the collections, the book is stored as it is, including null.
			info.AddValue("_book", _book);


			// Members are written before the base data, matching the constructor, which reads its
			// members before the base finishes deserialization.
			base.GetObjectData(info, context);

		}

		/// <summary>Creates the fields object for this entity</summary>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			// Each call returns a new fields object for the Lesson entity type, so no two
			// instances share field state.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.LessonEntity);
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			return new LessonEntityFactory();
		}
		
		/// <summary>Adds the contents of member entity collections which are internal (so part of this project) to the context.</summary>
		protected override void AddInternalsToContext()
		{
			// A collection or book that has not been created yet is skipped. A collection created
			// lazily afterwards does not get the context from this method.
			if(_memobox != null)
			{
				_memobox.ActiveContext = base.ActiveContext;
			}
			if(_selectedlesson != null)
			{
				_selectedlesson.ActiveContext = base.ActiveContext;
			}
			if(_usersCollectionViaMemobox != null)
			{
				_usersCollectionViaMemobox.ActiveContext = base.ActiveContext;
			}
			if(_usersCollectionViaSelectedlesson != null)
			{
				_usersCollectionViaSelectedlesson.ActiveContext = base.ActiveContext;
			}
			if(_vocableCollectionViaMemobox != null)
			{
				_vocableCollectionViaMemobox.ActiveContext = base.ActiveContext;
			}
			if(_book!=null)
			{
				_book.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Sets every navigator back to null. After InitClassEmpty, all collections are
			// recreated lazily and no book is linked.
			_memobox = null;
			_selectedlesson = null;
			_usersCollectionViaMemobox = null;
			_usersCollectionViaSelectedlesson = null;
			_vocableCollectionViaMemobox = null;
			_book = null;


		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Both dictionaries are rebuilt from scratch, and the entity-level one stays empty.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			// Each field gets a new inner dictionary. Sharing one instance would make a property
			// set on one field appear on all of them.
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Bookid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sequenceid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Lessonnumber", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Picturename", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Isadditional", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Lessonnumberstring", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Changedate", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _book</summary>
		/// <param name="signalRelatedEntity">if set to true it will call an additional logic, if availble for the entity (like resetting fk field to null)</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the entity</param>
		private void DesetupSyncBook(bool signalRelatedEntity, bool resetFKFields)
		{
			// Unhooks OnBookPropertyChanged from the current book using the BookEntityUsingBookid
			// relation. A new delegate with the same target and method compares equal, so it
			// removes the earlier subscription. When resetFKFields is true, the Bookid index is
			// the one reset.
			base.PerformDesetupSyncRelatedEntity( _book, new PropertyChangedEventHandler( OnBookPropertyChanged ), "Book", LessonEntity.Relations.BookEntityUsingBookid, true, signalRelatedEntity, "Lesson", resetFKFields, new int[] { (int)LessonFieldIndex.Bookid } );
			// Cleared only after the base call, because that call needs the old book in order to
			// unhook it.
			_book = null;
		}

		/// <summary>setups the sync logic for member _book</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncBook(SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 relatedEntity)
		{
			// Detaches with both flags true before assigning, so handlers from two books are never
			// attached at once. Passing the same book again leaves the existing link as it is.
			if(_book!=relatedEntity)
			{
				DesetupSyncBook(true, true);
				_book = (BookEntity)relatedEntity;
				// The empty array names no book properties, so none are copied into this lesson when
				// the book changes.
				this.PerformSetupSyncRelatedEntity( _book, new PropertyChangedEventHandler( OnBookPropertyChanged ), "Book", LessonEntity.Relations.BookEntityUsingBookid, true, new string[] {  } );
			}
		}
		
		/// <summary>Handles property changes of the related Book entity. No action is performed.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBookPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			// Only a default case exists, so every book property change is ignored. The handler
			// still gives setup and desetup a delegate to add and remove.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes this Entity's instance, after it has previously been initialized. Reinitializes the entity. Use this to reuse
		/// an entity object (instead of creating a new one)</summary>
		/// <param name="validator">The custom validator object for this LessonEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			// The order matters: the hook runs before members are cleared, and fields are assigned
			// before IsNew and the validator are set. OnInitialized runs last, on a fully built
			// entity.
			OnInitializing();

			InitClassMembers();
		
			this.Fields = fields;
			// Set unconditionally, including when the caller supplied an existing fields object.
			this.IsNew=true;
		
			this.Validator = validator;

			OnInitialized();
		}

		#region Custom Entity code
		#region Included Code
		/// <summary>
		/// Builds an AND of two equality predicates on the fields at positions 1 and 3, which the
		/// method name ties to Bookid and Lessonnumber. No value argument is given, so each
		/// predicate compares against the field's own current value. Example: for Bookid 2 and
		/// Lessonnumber 7, it matches rows that hold both values.
		/// </summary>
		public SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression ConstructFilterForUCBookidLessonnumber()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			toReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(this.Fields[1], null, ComparisonOperator.Equal));
			toReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(this.Fields[3], null, ComparisonOperator.Equal));
			return toReturn;
		}
		
		/// <summary> Determines whether the fieldvalue of the field with the parameter fieldIndex is NULL</summary>
		/// <param name="fieldIndex">The field.</param>
		/// <returns>bool indicating if the field has the NULL value in the database</returns>
		public bool TestOriginalFieldValueForNull(LessonFieldIndex fieldIndex)
		{
			// Reads the field object's IsNull flag. TestCurrentFieldValueForNull instead checks
			// the current value through the base class, and the two can differ after the field is
			// changed.
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Determines whether the currentfieldvalue of the field with the parameter fieldIndex is NULL</summary>
		/// <param name="fieldIndex">The field.</param>
		/// <returns>bool indicating if the field has the NULL value</returns>
		public bool TestCurrentFieldValueForNull(LessonFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		#endregion



		#endregion

		#region Included Code

		/// <summary>Creates a new instance of the RelationPredicateBucket object and fills it with the relation information this entity has with Memobox.</summary>
		/// <returns>A fitted bucket with relation information, or an empty bucket if this entity type doesn't have a relation with Memobox</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoMemobox()
		{
			// Filters Memobox rows whose Lessonid equals this lesson's Id. No join is needed
			// because the foreign key sits on Memobox. On a lesson whose Id was never set, the
			// getter yields 0 and the filter uses 0.
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.MemoboxFieldIndex.Lessonid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates a new instance of the RelationPredicateBucket object and fills it with the relation information this entity has with Selectedlesson.</summary>
		/// <returns>A fitted bucket with relation information, or an empty bucket if this entity type doesn't have a relation with Selectedlesson</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoSelectedlesson()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.SelectedlessonFieldIndex.Lessonid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates a new instance of the RelationPredicateBucket object and fills it with the relation information this entity has with Users (as UsersCollectionViaMemobox)</summary>
		/// <returns>A fitted bucket with relation information, or an empty bucket if this entity type doesn't have a relation with Users</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoUsersCollectionViaMemobox()
		{
			// Joins Lesson, aliased "__LessonEntity__", to Memobox aliased "Memobox_", then
			// Memobox to Users with no alias on the Users side. The predicate restricts the result
			// to this lesson's Id.
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			bucket.Relations.Add(LessonEntity.Relations.MemoboxEntityUsingLessonid, "__LessonEntity__", "Memobox_", JoinHint.None);
			bucket.Relations.Add(MemoboxEntity.Relations.UsersEntityUsingUserid, "Memobox_", string.Empty, JoinHint.None);
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.LessonFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
	
		/// <summary>Creates a new instance of the RelationPredicateBucket object and fills it with the relation information this entity has with Users (as UsersCollectionViaSelectedlesson)</summary>
		/// <returns>A fitted bucket with relation information, or an empty bucket if this entity type doesn't have a relation with Users</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoUsersCollectionViaSelectedlesson()
		{
			// Same shape as the users-via-Memobox bucket, but with Selectedlesson, aliased
			// "Selectedlesson_", as the link table.
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			bucket.Relations.Add(LessonEntity.Relations.SelectedlessonEntityUsingLessonid, "__LessonEntity__", "Selectedlesson_", JoinHint.None);
			bucket.Relations.Add(SelectedlessonEntity.Relations.UsersEntityUsingUserid, "Selectedlesson_", string.Empty, JoinHint.None);
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.LessonFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
	
		/// <summary>Creates a new instance of the RelationPredicateBucket object and fills it with the relation information this entity has with Vocable (as VocableCollectionViaMemobox)</summary>
		/// <returns>A fitted bucket with relation information, or an empty bucket if this entity type doesn't have a relation with Vocable</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoVocableCollectionViaMemobox()
		{
			// Same two-step join as the users-via-Memobox bucket, ending at Vocable through the
			// Memobox Vocableid relation.
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			bucket.Relations.Add(LessonEntity.Relations.MemoboxEntityUsingLessonid, "__LessonEntity__", "Memobox_", JoinHint.None);
			bucket.Relations.Add(MemoboxEntity.Relations.VocableEntityUsingVocableid, "Memobox_", string.Empty, JoinHint.None);
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.LessonFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
	
		/// <summary>Creates a new instance of the RelationPredicateBucket object and fills it with the relation information this entity has with Book.</summary>
		/// <returns>A fitted bucket with relation information, or an empty bucket if this entity type doesn't have a relation with Book</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoBook()
		{
			// Filters Book on Id equal to this.Bookid. If Bookid was never set, the getter yields
			// 0, so the filter looks for book 0.
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(Priderex.MemoduxPlus.DB.FactoryClasses.EntityFieldFactory.Create(Priderex.MemoduxPlus.DB.BookFieldIndex.Id), null, ComparisonOperator.Equal, this.Bookid));
			return bucket;
		}
		#endregion





		/// <summary>Returns a new relations object which holds the relations of the entity 'Lesson'</summary>
		public static Priderex.MemoduxPlus.DB.RelationClasses.LessonRelations Relations
		{
			// Every access builds a new relations object, so callers never share one instance.
			get { return new Priderex.MemoduxPlus.DB.RelationClasses.LessonRelations(); }
		}


		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>Ideally this method would be in the methods region however because it is static it had to be placed here.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			// Returns the single static dictionary, so any change through it is visible to every
			// lesson.
			get { return _customProperties;}
		}
		
		/// <summary>Returns a new IPrefetchPathElement object which fetches all related entities of type 'Memobox' using the navigator 'Memobox'.</summary>
		/// <returns>New IPrefetchPathElement ready to be used to fetch all related entities of type 'Memobox'</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathMemobox
		{
			// One-to-many path from Lesson to Memobox through MemoboxEntityUsingLessonid. Each
			// access returns a new element with its own empty collection, so separate prefetch
			// paths never share results.
			get { return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.MemoboxEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.MemoboxEntityFactory()), LessonEntity.Relations.MemoboxEntityUsingLessonid, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity, 0, null, null, null, null, "Memobox", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Returns a new IPrefetchPathElement object which fetches all related entities of type 'Selectedlesson' using the navigator 'Selectedlesson'.</summary>
		/// <returns>New IPrefetchPathElement ready to be used to fetch all related entities of type 'Selectedlesson'</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathSelectedlesson
		{
			// Same as the Memobox path, using SelectedlessonEntityUsingLessonid and the
			// Selectedlesson navigator name.
			get { return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.SelectedlessonEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.SelectedlessonEntityFactory()), LessonEntity.Relations.SelectedlessonEntityUsingLessonid, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.SelectedlessonEntity, 0, null, null, null, null, "Selectedlesson", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Returns a new IPrefetchPathElement object which fetches all related entities of type 'Users' using the navigator 'UsersCollectionViaMemobox'.</summary>
		/// <returns>New IPrefetchPathElement ready to be used to fetch all related entities of type 'Users'</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathUsersCollectionViaMemobox
		{
			get 
			{
				// The intermediate relation gets aliases so its Memobox side matches the
				// "Memobox_" alias used in the collection. The collection joins the aliased Lesson
				// to Memobox and then Memobox to Users, and the element is marked ManyToMany.
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = LessonEntity.Relations.MemoboxEntityUsingLessonid;
				intermediateRelation.SetAliases(string.Empty, "Memobox_");
				relations.Add(LessonEntity.Relations.MemoboxEntityUsingLessonid, "__LessonEntity__", "Memobox_", JoinHint.None);

				relations.Add(MemoboxEntity.Relations.UsersEntityUsingUserid, "Memobox_", string.Empty, JoinHint.None);

				return new PrefetchPathElement2(new EntityCollection<UsersEntity>(new UsersEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, 0, null, null, relations, null, "UsersCollectionViaMemobox", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary>Returns a new IPrefetchPathElement object which fetches all related entities of type 'Users' using the navigator 'UsersCollectionViaSelectedlesson'.</summary>
		/// <returns>New IPrefetchPathElement ready to be used to fetch all related entities of type 'Users'</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathUsersCollectionViaSelectedlesson
		{
			get 
			{
				IRelationCollection relations = new RelationCollection();
				// Same construction as the users-via-Memobox path, with Selectedlesson aliased
				// "Selectedlesson_" as the link.
				IEntityRelation intermediateRelation = LessonEntity.Relations.SelectedlessonEntityUsingLessonid;
				intermediateRelation.SetAliases(string.Empty, "Selectedlesson_");
				relations.Add(LessonEntity.Relations.SelectedlessonEntityUsingLessonid, "__LessonEntity__", "Selectedlesson_", JoinHint.None);

				relations.Add(SelectedlessonEntity.Relations.UsersEntityUsingUserid, "Selectedlesson_", string.Empty, JoinHint.None);

				return new PrefetchPathElement2(new EntityCollection<UsersEntity>(new UsersEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, 0, null, null, relations, null, "UsersCollectionViaSelectedlesson", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary>Returns a new IPrefetchPathElement object which fetches all related entities of type 'Vocable' using the navigator 'VocableCollectionViaMemobox'.</summary>
		/// <returns>New IPrefetchPathElement ready to be used to fetch all related entities of type 'Vocable'</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathVocableCollectionViaMemobox
		{
			get 
			{
				IRelationCollection relations = new RelationCollection();
				// Same construction as the users-via-Memobox path, but the last hop leads to
				// Vocable through the Memobox Vocableid relation.
				IEntityRelation intermediateRelation = LessonEntity.Relations.MemoboxEntityUsingLessonid;
				intermediateRelation.SetAliases(string.Empty, "Memobox_");
				relations.Add(LessonEntity.Relations.MemoboxEntityUsingLessonid, "__LessonEntity__", "Memobox_", JoinHint.None);

				relations.Add(MemoboxEntity.Relations.VocableEntityUsingVocableid, "Memobox_", string.Empty, JoinHint.None);

				return new PrefetchPathElement2(new EntityCollection<VocableEntity>(new VocableEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, 0, null, null, relations, null, "VocableCollectionViaMemobox", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary>Returns a new IPrefetchPathElement object which fetches the related entity of type 'Book'</summary>
		/// <returns>New IPrefetchPathElement ready to be used to fetch the related entity of type 'Book'</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathBook
		{
			// Many-to-one path: a non-generic collection built with a Book factory receives the
			// book for each lesson through BookEntityUsingBookid.
			get { return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection(new Priderex.MemoduxPlus.DB.FactoryClasses.BookEntityFactory()), LessonEntity.Relations.BookEntityUsingBookid, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.BookEntity, 0, null, null, null, null, "Book", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		

		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>The returned Dictionary should not be modified. Clone it first, modify the clone then, pass it to DynamicQuery.SetCustomProperties(). </remarks>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public virtual Dictionary<string, string> CustomPropertiesOfType 
		{ 
			// Returns the same static dictionary as CustomProperties, so the clone-first remark
			// applies here as well.
			get { return LessonEntity.CustomProperties;}
		}


		#region Custom Entity Type code
		#region Included Code

		/// <summary>The custom properties for the fields of this entity type.</summary>
		/// <remarks>Ideally this method would be in the methods region however because it is static it had to be placed here.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			// One shared outer dictionary, holding one inner dictionary per field name.
			get { return _fieldsCustomProperties;}
		}
		#endregion




		/// <summary>The custom properties for the fields of the type of this entity instance.</summary>
		/// <remarks>The returned Dictionary and its Dictionary objects should not be modified. Clone it first, modify the clone then, pass it to DynamicQuery.SetCustomProperties(). </remarks>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType 
		{ 
			get { return LessonEntity.FieldsCustomProperties;}
		}


#endregion

		/// <summary>Gets or sets the Id field. </summary>
		/// <remarks>Mapped on database field: Lesson.id</remarks>
		public virtual System.Int32 Id
		{
			get
			{
				// When the field holds no value, the getter substitutes the Int32 default 0 so the
				// cast cannot fail. An Id of 0 therefore also means the Id was never set.
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Id);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// Goes through SetNewFieldValue. Id is not the Bookid case, so setting it never
			// detaches the book.
			set	{ SetNewFieldValue((int)LessonFieldIndex.Id, value);  }
		}

		/// <summary>Gets or sets the Bookid field. </summary>
		/// <remarks>Mapped on database field: Lesson.bookid</remarks>
		public virtual System.Int32 Bookid
		{
			get
			{
				// Uses the same null-to-0 substitution as Id.
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Bookid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// Routes through SetNewFieldValue, which drops the linked Book whenever the base
			// reports the set succeeded.
			set	{ SetNewFieldValue((int)LessonFieldIndex.Bookid, value);  }
		}

		/// <summary>Gets or sets the Sequenceid field. </summary>
		/// <remarks>Mapped on database field: Lesson.sequenceid</remarks>
		public virtual System.Int32 Sequenceid
		{
			get
			{
				// Uses the same null-to-0 substitution as Id.
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Sequenceid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	{ SetNewFieldValue((int)LessonFieldIndex.Sequenceid, value);  }
		}

		/// <summary>Gets or sets the Lessonnumber field. </summary>
		/// <remarks>Mapped on database field: Lesson.lessonnumber</remarks>
		public virtual System.Int32 Lessonnumber
		{
			get
			{
				// Uses the same null-to-0 substitution as Id. Lessonnumber is also one of the two
				// fields used by ConstructFilterForUCBookidLessonnumber.
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Lessonnumber);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	{ SetNewFieldValue((int)LessonFieldIndex.Lessonnumber, value);  }
		}

		/// <summary>Gets or sets the Description field. </summary>
		/// <remarks>Mapped on database field: Lesson.description</remarks>
		public virtual System.String Description
		{
			get
			{
				// For this string field, the library's String default is substituted when the
				// field holds no value.
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Description);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)LessonFieldIndex.Description, value);  }
		}

		/// <summary>Gets or sets the Picturename field. </summary>
		/// <remarks>Mapped on database field: Lesson.picturename</remarks>
		public virtual System.String Picturename
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Picturename);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)LessonFieldIndex.Picturename, value);  }
		}

		/// <summary>Gets or sets the Title field. </summary>
		/// <remarks>Mapped on database field: Lesson.title</remarks>
		public virtual System.String Title
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Title);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)LessonFieldIndex.Title, value);  }
		}

		/// <summary>Gets or sets the Isadditional field. </summary>
		/// <remarks>Mapped on database field: Lesson.isadditional</remarks>
		public virtual System.Int32 Isadditional
		{
			get
			{
				// Isadditional is an Int32, not a bool, so an unset value reads as 0.
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Isadditional);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	{ SetNewFieldValue((int)LessonFieldIndex.Isadditional, value);  }
		}

		/// <summary>Gets or sets the Lessonnumberstring field. </summary>
		/// <remarks>Mapped on database field: Lesson.lessonnumberstring</remarks>
		public virtual System.String Lessonnumberstring
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)LessonFieldIndex.Lessonnumberstring);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)LessonFieldIndex.Lessonnumberstring, value);  }
		}

		/// <summary>Gets or sets the Changedate field. </summary>
		/// <remarks>Mapped on database field: Lesson.changedate</remarks>
		public virtual Nullable<System.DateTime> Changedate
		{
			// No default is substituted here. Casting null to a nullable DateTime yields null, so
			// an unset Changedate reads as null.
			get { return (Nullable<System.DateTime>)base.GetCurrentFieldValue((int)LessonFieldIndex.Changedate); }
			set	{ SetNewFieldValue((int)LessonFieldIndex.Changedate, value);  }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'MemoboxEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been created yet, an empty one is created when this property is accessed.</summary>
		/// <remarks> No prefetch path is applied when the data is fetched and no filter and/or relations are applied on this related data.</remarks>
		[TypeContainedAttribute(typeof(Priderex.MemoduxPlus.DB.EntityClasses.MemoboxEntity))]
		public virtual Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.MemoboxEntity> Memobox
		{
			get
			{
				// Creating the collection on first access means Memobox never returns null.
				// SetContainingEntityInfo registers this lesson as the owner under the name
				// "Lesson".
				if(_memobox == null)
				{
					_memobox = new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.MemoboxEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.MemoboxEntityFactory());
					_memobox.SetContainingEntityInfo(this, "Lesson");
				}
				return _memobox;

			}
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'SelectedlessonEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been created yet, an empty one is created when this property is accessed.</summary>
		/// <remarks> No prefetch path is applied when the data is fetched and no filter and/or relations are applied on this related data.</remarks>
		[TypeContainedAttribute(typeof(Priderex.MemoduxPlus.DB.EntityClasses.SelectedlessonEntity))]
		public virtual Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.SelectedlessonEntity> Selectedlesson
		{
			get
			{
				// Same lazy creation and owner registration as Memobox.
				if(_selectedlesson == null)
				{
					_selectedlesson = new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.SelectedlessonEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.SelectedlessonEntityFactory());
					_selectedlesson.SetContainingEntityInfo(this, "Lesson");
				}
				return _selectedlesson;

			}
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'UsersEntity' which are related to this entity via a relation of type 'm:n', using the relation LessonEntity.Relations.MemoboxEntityUsingLessonid and MemoboxEntity.Relations.UsersEntityUsingUserid. If the EntityCollection hasn't been created yet, an empty read-only one is created when this property is accessed.</summary>
		/// <remarks> No prefetch path is applied when the data is fetched and no filter and/or relations are applied on this related data.</remarks>
		[TypeContainedAttribute(typeof(Priderex.MemoduxPlus.DB.EntityClasses.UsersEntity))]
		public virtual Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.UsersEntity> UsersCollectionViaMemobox
		{
			get
			{
				// Created read-only and with no containing entity registered. Only
				// SetRelatedEntityProperty lifts the flag, and only for a single Add.
				if(_usersCollectionViaMemobox == null)
				{
					_usersCollectionViaMemobox = new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.UsersEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.UsersEntityFactory());
					_usersCollectionViaMemobox.IsReadOnly = true;
				}
				return _usersCollectionViaMemobox;
			}
		}
		
		/// <summary>Gets the EntityCollection with the related entities of type 'UsersEntity' which are related to this entity via a relation of type 'm:n', using the relation LessonEntity.Relations.SelectedlessonEntityUsingLessonid and SelectedlessonEntity.Relations.UsersEntityUsingUserid. If the EntityCollection hasn't been created yet, an empty read-only one is created when this property is accessed.</summary>
		/// <remarks> No prefetch path is applied when the data is fetched and no filter and/or relations are applied on this related data.</remarks>
		[TypeContainedAttribute(typeof(Priderex.MemoduxPlus.DB.EntityClasses.UsersEntity))]
		public virtual Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.UsersEntity> UsersCollectionViaSelectedlesson
		{
			get
			{
				if(_usersCollectionViaSelectedlesson == null)
				{
					_usersCollectionViaSelectedlesson = new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.UsersEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.UsersEntityFactory());
					_usersCollectionViaSelectedlesson.IsReadOnly = true;
				}
				return _usersCollectionViaSelectedlesson;
			}
		}
		
		/// <summary>Gets the EntityCollection with the related entities of type 'VocableEntity' which are related to this entity via a relation of type 'm:n', using the relation LessonEntity.Relations.MemoboxEntityUsingLessonid and MemoboxEntity.Relations.VocableEntityUsingVocableid. If the EntityCollection hasn't been created yet, an empty read-only one is created when this property is accessed.</summary>
		/// <remarks> No prefetch path is applied when the data is fetched and no filter and/or relations are applied on this related data.</remarks>
		[TypeContainedAttribute(typeof(Priderex.MemoduxPlus.DB.EntityClasses.VocableEntity))]
		public virtual Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.VocableEntity> VocableCollectionViaMemobox
		{
			get
			{
				if(_vocableCollectionViaMemobox == null)
				{
					_vocableCollectionViaMemobox = new Priderex.MemoduxPlus.DB.HelperClasses.EntityCollection<Priderex.MemoduxPlus.DB.EntityClasses.VocableEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.VocableEntityFactory());
					_vocableCollectionViaMemobox.IsReadOnly = true;
				}
				return _vocableCollectionViaMemobox;
			}
		}
		
		/// <summary>Gets / sets related entity of type 'BookEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Priderex.MemoduxPlus.DB.EntityClasses.BookEntity Book
		{
			get
			{
				if((_book == null) && LazyLoadDue("Book", false)) { this.Book = FetchRelatedEntity<Priderex.MemoduxPlus.DB.EntityClasses.BookEntity>(new Priderex.MemoduxPlus.DB.FactoryClasses.BookEntityFactory(), GetRelationInfoBook()); }
				return _book;
			}
			set
			{
				// During deserialization, the book is wired directly through SetupSyncBook instead
				// of going through the book's own SetRelatedEntity.
				if(base.IsDeserializing)
				{
					SetupSyncBook(value);
				}
				else
				{
					// Setting null when no book is linked does nothing; otherwise the current book
					// is asked to unset this lesson. A non-null value is handed to that book's
					// SetRelatedEntity with the name "Lesson".
					if(value==null)
					{
						if(_book != null)
						{
							_book.UnsetRelatedEntity(this, "Lesson");
						}
					}
					else
					{
						((SD.LLBLGen.Pro.ORMSupportClasses.IEntity2)value).SetRelatedEntity(this, "Lesson");
					}
				}
			}
		}
		
		/// <summary>Gets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			// Lesson is not a subtype, consistent with InheritanceHierarchyType.None below.
			get { return false;}
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}

		/// <summary>Gets the LLBLGenProEntityName property. Used by prefetch path logic.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue 
		{
			// The same numeric type value is passed as the first entity-type argument in every
			// PrefetchPath property of this class.
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity; }
		}
	}
}
