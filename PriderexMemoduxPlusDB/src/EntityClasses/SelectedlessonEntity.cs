/*
 * Holds one row that links a user to a lesson through the composite key Lessonid plus Userid, and
 * keeps the in-memory Users and Lesson references consistent with those key fields. Changing a key
 * field through SetNewFieldValue detaches the matching reference. Assigning a reference goes
 * through the related entity's SetRelatedEntity, which calls back into SetRelatedEntity here to
 * store it and hook up change tracking. Custom serialization writes both references explicitly and
 * reattaches their AfterSave handlers on load. Static custom-property tables are built once,
 * before any instance exists, and are shared by all instances.
 */
namespace Priderex.MemoduxPlus.DB.EntityClasses {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Priderex.MemoduxPlus.DB;
    using Priderex.MemoduxPlus.DB.EntityClasses;
    using Priderex.MemoduxPlus.DB.FactoryClasses;
    using Priderex.MemoduxPlus.DB.RelationClasses;
    using Priderex.MemoduxPlus.DB.HelperClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    
    /// <summary>Entity class which represents the entity 'Selectedlesson'.<br/><br/></summary>
    [Serializable()]
    public class SelectedlessonEntity : EntityBase2, ISerializable
    {
        /// <summary>
        /// Related user for this row. It stays null until a fetch, prefetch or assignment sets it,
        /// and it is cleared whenever Userid changes to a different value.
        /// </summary>
        private UsersEntity _users;
        /// <summary>
        /// Related lesson for this row. It stays null until a fetch, prefetch or assignment sets
        /// it, and it is cleared whenever Lessonid changes to a different value.
        /// </summary>
        private LessonEntity _lesson;
        /// <summary>
        /// Type-level custom properties shared by every instance; the static constructor leaves
        /// this dictionary empty.
        /// </summary>
        private static Dictionary<string, string> _customProperties;
        /// <summary>
        /// Per-field custom property tables keyed by field name; only "Lessonid" and "Userid"
        /// entries exist, and each maps to an empty dictionary.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

        /// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or a derived entity class is constructed. </summary>
        static SelectedlessonEntity()
        {
            // Runs once, before the first instance is built or a static member is read, so
            // CustomProperties and FieldsCustomProperties are never null when accessed.
            SetupCustomPropertyHashtables();
        }

		#region Constructors
		/// <summary>CTor</summary>
		public SelectedlessonEntity():base("SelectedlessonEntity")
		{
			// Starts out as a new entity with fresh fields; Lessonid and Userid read as 0 until
			// set, because their getters substitute the Int32 default for a null value.
			InitClassEmpty(CreateValidator(), CreateFields());
		}
		
		/// <summary>CTor.</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// <remarks>Used by InheritanceInfoProviders to create entity objects.</remarks>
		public SelectedlessonEntity(IEntityFields2 fields):base("SelectedlessonEntity")
		{
			// Uses the caller's fields object as given instead of creating one, so prepopulated
			// fields keep their values.
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this SelectedlessonEntity</param>
		public SelectedlessonEntity(IValidator validator):base("SelectedlessonEntity")
		{
			// Same as the parameterless constructor, but with the caller's validator in place of
			// the one from CreateValidator.
			InitClassEmpty(validator, CreateFields());
		}
        
		/// <summary>CTor</summary>
		/// <param name="lessonid">PK value for Selectedlesson which data should be fetched into this Selectedlesson object</param>
		/// <param name="userid">PK value for Selectedlesson which data should be fetched into this Selectedlesson object</param>
		public SelectedlessonEntity(System.Int32 lessonid, System.Int32 userid):base("SelectedlessonEntity")
				{
			// Initialization must come first: the key setters below go through SetNewFieldValue,
			// which needs Fields in place. Only the key values are stored; nothing is loaded here,
			// and IsNew stays true.
			InitClassEmpty(CreateValidator(), CreateFields());
			// The setter would detach a held Lesson reference, but a fresh instance has none, so
			// this only stores the value.
			this.Lessonid = lessonid;
			this.Userid = userid;
		}

		/// <summary>CTor</summary>
		/// <param name="lessonid">PK value for Selectedlesson which data should be fetched into this Selectedlesson object</param>
		/// <param name="userid">PK value for Selectedlesson which data should be fetched into this Selectedlesson object</param>
		/// <param name="validator">The custom validator object for this SelectedlessonEntity</param>
		public SelectedlessonEntity(System.Int32 lessonid, System.Int32 userid, IValidator validator):base("SelectedlessonEntity")
				{
			// Same order as the constructor above, with the caller-supplied validator.
			InitClassEmpty(validator, CreateFields());
			this.Lessonid = lessonid;
			this.Userid = userid;
		}

		/// <summary> Private CTor, for (de)serialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected SelectedlessonEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Reads back the value GetObjectData stored under "_users"; the key string must match
			// on both sides or deserialization fails.
			_users = (UsersEntity)info.GetValue("_users", typeof(UsersEntity));
			if(_users!=null)
			{
				// Event subscriptions are not part of the serialized data, so the AfterSave
				// handler is reattached here for the restored user.
				_users.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			// Reads back the value stored under "_lesson", the same way as the user above.
			_lesson = (LessonEntity)info.GetValue("_lesson", typeof(LessonEntity));
			if(_lesson!=null)
			{
				// Reattaches the AfterSave handler for the restored lesson, for the same reason as
				// for the user.
				_lesson.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			// Runs only after both references are restored, so the base finishes its
			// deserialization with the related entities already in place.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}
		#endregion

		/// <summary>Checks whether the new value for the field specified through the fieldIndex is different than the current one, and if so, will set it. 
		/// If the field is part of a PK, FK or UQ and the value is indeed different, it will additionally do the necessary actions for it.</summary>
		/// <param name="fieldIndex">Index of the field to set. Has to be of type SelectedlessonFieldIndex.</param>
		/// <param name="value">Value to set</param>
		public override bool SetNewFieldValue(System.Int32 fieldIndex, object value)
		{
			// The base returns true only when the stored value actually changed; setting the same
			// value again skips all of the relation work below.
			bool fieldsUpdated = base.SetNewFieldValue(fieldIndex, value, false);
			// An index outside SelectedlessonFieldIndex is still stored by the base call, but it
			// skips the relation cleanup and the post-set notification.
			if (fieldsUpdated && Enum.IsDefined(typeof(SelectedlessonFieldIndex), (SelectedlessonFieldIndex)fieldIndex)) 
			{
				switch((SelectedlessonFieldIndex)fieldIndex)
				{
					// A new lesson key makes the held Lesson stale, so it is detached. Signalling
					// is on, so the old Lesson drops this row; FK reset is off, so the value just
					// set survives. Example: Lessonid goes from 3 to 5 while Lesson with Id 3 is
					// held, and _lesson becomes null.
					case SelectedlessonFieldIndex.Lessonid:
						this.DesetupSyncLesson(true, false);
						break;
					// Same as for the lesson: a changed Userid detaches the held Users and keeps
					// the new key value.
					case SelectedlessonFieldIndex.Userid:
						this.DesetupSyncUsers(true, false);
						break;
					default:
						break;
				}
				// Raised after the relation cleanup, so listeners already see the detached state.
				base.PostFieldValueSetAction(fieldsUpdated, Fields[fieldIndex].Name);
			}
			return fieldsUpdated;
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.
		/// Used by DataAccessAdapter.FetchEntityCollection for prefetch path elements.</summary>
		/// <param name="propertyName">Name of the related entity property to get</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity) 
		{
			// The names match the public properties, so the assignment takes the normal setter
			// path, or direct setup during deserialization. Unknown names are ignored silently.
			switch(propertyName) 
			{
				case "Users":
					this.Users = (UsersEntity)entity;
					break;
				case "Lesson":
					this.Lesson = (LessonEntity)entity;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as the related entity of this entity.</param>
		/// <param name="fieldName">Name of field which is mapped onto the related entity's PK fields.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// Reached as a callback from the related entity. SetupSyncUsers first detaches any
				// previous user and then attaches this one, before the base is notified.
				case "Users":
					SetupSyncUsers(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Lesson":
					SetupSyncLesson(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property of this instance to the entity specified. If no such property is available, the call is ignored.</summary>
		/// <param name="relatedEntity">The entity which is currently mapped onto this entity</param>
		/// <param name="fieldName">Name of field which is mapped onto the related entity's PK fields.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Called from the related side, so signalling back is off to avoid a call loop, and FK
			// reset is on so the key field stops pointing at the released entity.
			switch(fieldName)
			{
				case "Users":
					DesetupSyncUsers(false, true);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Lesson":
					DesetupSyncLesson(false, true);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities that depend on entity currently in memory and should be persisted before we'll persist this one. </summary>
		/// <returns>List of entities that depend on data from this entity instance and which will prevent this entity from being saved and deleted</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Always empty: no related entity is reported on this side of either relation.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
        
		/// <summary>Gets a list of all entities that are depended on by the entity currently in memory and should be persisted after we'll persist this one. </summary>
		/// <returns>List of entities that are depended on this entity instance and which will prevent this entity from being deleted, but not saved.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// Returns the user first and then the lesson, skipping any that are null; with neither
			// set, the list is empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_users!=null)
			{
				toReturn.Add(_users);
			}
			if(_lesson!=null)
			{
				toReturn.Add(_lesson);
			}
			return toReturn;
		}
        
		/// <summary>Gets a list of all entity collections which store entities of which this entity is a parent.</summary>
		/// <returns>List of IEntityCollections which store entities which have this entity as a parent entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Always empty, because this entity holds no entity collections.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Written before the base data and read back by the same names in the deserialization
			// constructor; only the references go into the data, not their event handlers.
			info.AddValue("_users", _users);
			info.AddValue("_lesson", _lesson);
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(SelectedlessonFieldIndex fieldIndex)
		{
			// Reads the IsNull flag kept on the field object itself, which is separate from the
			// current-value check in the next method.
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(SelectedlessonFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a predicate expression which filters on this entity</summary>
		/// <returns>ready to use predicate expression</returns>
		/// <remarks>Only useful in entity fetches.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoUsers()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// Matches Users rows whose Id equals this row's Userid. Example: with Userid 12, the
			// filter is Users.Id = 12; with Userid unset, the getter yields 0, so the filter
			// compares against 0.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(UsersFieldIndex.Id), null, ComparisonOperator.Equal, this.Userid));
			return bucket;
		}
		
		/// <summary>Gets a predicate expression which filters on this entity</summary>
		/// <returns>ready to use predicate expression</returns>
		/// <remarks>Only useful in entity fetches.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoLesson()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// Matches Lesson rows whose Id equals this row's Lessonid; as with Users, an unset
			// Lessonid gives a comparison against 0.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(LessonFieldIndex.Id), null, ComparisonOperator.Equal, this.Lessonid));
			return bucket;
		}
		
		/// <summary>Creates the entity fields object for this type.</summary>
		/// <returns>AValid IEntityFields2 object to use for retrieving data.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			// The field set is chosen by the EntityType value, so its indexes line up with
			// SelectedlessonFieldIndex as used throughout this class.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.SelectedlessonEntity);
		}

		/// <summary>Creates the factory for the entity type for this object</summary>
		/// <returns>A valid IEntityFactory2 instance.</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new SelectedlessonEntityFactory();
		}

		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_users!=null)
			{
				// Passes the context on to the related entities that are loaded, so they are
				// tracked together with this one; null references are skipped.
				_users.ActiveContext = base.ActiveContext;
			}
			if(_lesson!=null)
			{
				_lesson.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Every constructor except the deserializing one reaches this through InitClassEmpty,
			// so references always start out empty.
			_users = null;
			_lesson = null;
		}

		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
        private static void SetupCustomPropertyHashtables()
        {
            // The tables are replaced rather than cleared; this runs only from the static
            // constructor.
            _customProperties = new Dictionary<string, string>();
            _fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// The keys match the property names Lessonid and Userid.
			_fieldsCustomProperties.Add("Lessonid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Userid", fieldHashtable);
        }
		#endregion
		
		/// <summary>Removes the sync logic for member _users</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncUsers(bool signalRelatedEntity, bool resetFKFields)
		{
			// Passes the current _users, possibly null, with the same handler type that was
			// attached, the Userid index to reset when resetFKFields is set, and "Selectedlesson"
			// as the name the user knows this row by.
			this.PerformDesetupSyncRelatedEntity( _users, new PropertyChangedEventHandler( OnUsersPropertyChanged ), "Users", Relations.UsersEntityUsingUserid, true, signalRelatedEntity, "Selectedlesson", resetFKFields, new int[] { (int)SelectedlessonFieldIndex.Userid } );		
			// Cleared unconditionally afterwards, so the reference is gone whatever the flags
			// were.
			_users = null;
		}
		
		/// <summary> setups the sync logic for member _users</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncUsers(IEntity2 relatedEntity)
		{
			// Fully detaches the previous user, signalling it and resetting Userid, before storing
			// the new one; assigning the same user again leaves the link as it is.
			if(_users!=relatedEntity)
			{
				DesetupSyncUsers(true, true);
				_users = (UsersEntity)relatedEntity;
				// Subscribes OnUsersPropertyChanged on the new user through the UsersEntityUsingUserid
				// relation; the empty array names no fields to copy across.
				this.PerformSetupSyncRelatedEntity( _users, new PropertyChangedEventHandler( OnUsersPropertyChanged ), "Users", Relations.UsersEntityUsingUserid, true, new string[] { } );
			}
		}

		/// <summary> Handles property changed events of related entity and reflects them in this entity's fields involved in the relation</summary>
		private void OnUsersPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			string fieldName = e.PropertyName;
		}
		
		/// <summary>Removes the sync logic for member _lesson</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncLesson(bool signalRelatedEntity, bool resetFKFields)
		{
			// Passes the current _lesson, possibly null, with its handler, the Lessonid index to
			// reset when resetFKFields is set, and "Selectedlesson" as this row's name on the
			// lesson side.
			this.PerformDesetupSyncRelatedEntity( _lesson, new PropertyChangedEventHandler( OnLessonPropertyChanged ), "Lesson", Relations.LessonEntityUsingLessonid, true, signalRelatedEntity, "Selectedlesson", resetFKFields, new int[] { (int)SelectedlessonFieldIndex.Lessonid } );		
			// Cleared unconditionally, whatever the flags were.
			_lesson = null;
		}
		
		/// <summary> setups the sync logic for member _lesson</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncLesson(IEntity2 relatedEntity)
		{
			// Detaches the previous lesson, signalling it and resetting Lessonid, before the new
			// one is stored.
			if(_lesson!=relatedEntity)
			{
				DesetupSyncLesson(true, true);
				_lesson = (LessonEntity)relatedEntity;
				// Subscribes OnLessonPropertyChanged on the new lesson through the
				// LessonEntityUsingLessonid relation.
				this.PerformSetupSyncRelatedEntity( _lesson, new PropertyChangedEventHandler( OnLessonPropertyChanged ), "Lesson", Relations.LessonEntityUsingLessonid, true, new string[] { } );
			}
		}

		/// <summary> Handles property changed events of related entity and reflects them in this entity's fields involved in the relation</summary>
		private void OnLessonPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			string fieldName = e.PropertyName;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this SelectedlessonEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The order matters: the initializing hook runs first, then the references are
			// cleared, fields assigned, the entity marked new and the validator set, and
			// OnInitialized runs last so it sees a fully set-up entity.
			OnInitializing();
			InitClassMembers();
			base.Fields = fields;
			base.IsNew = true;
			base.Validator = validator;
			OnInitialized();
		}

		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public  static SelectedlessonRelations Relations
		{
			// A new relations object is built on every read, so callers never share one instance.
			get	{ return new SelectedlessonRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>For future use</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			// The same dictionary is shared by all instances; changing it affects every entity of
			// this type.
			get { return _customProperties;}
		}

		/// <summary>Returns prefetch path element which will load the related entity of type 'Users'
		///  using a relation of type 'n:1'</summary>
		/// <returns>Prefetch path element (IPrefetchPathElement2) to be used in a PrefetchPath during<br/><br/>- Fetching a corresponding entity collection
		/// using an overload of DataAccessAdapter.FetchEntityCollection()<br/>- Fetching a corresponding entity using an overload of
		/// DataAccessAdapter.FetchEntity()</returns>
		public static IPrefetchPathElement2 PrefetchPathUsers
		{
			// Builds an n:1 element that loads Users through the Userid relation into the property
			// "Users", which SetRelatedEntityProperty matches by that name.
			get { return new PrefetchPathElement2(new EntityCollection(new UsersEntityFactory()), (IEntityRelation)Relations.UsersEntityUsingUserid, (int)Priderex.MemoduxPlus.DB.EntityType.SelectedlessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, 0, null, null, null, null, "Users", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns prefetch path element which will load the related entity of type 'Lesson'
		///  using a relation of type 'n:1'</summary>
		/// <returns>Prefetch path element (IPrefetchPathElement2) to be used in a PrefetchPath during<br/><br/>- Fetching a corresponding entity collection
		/// using an overload of DataAccessAdapter.FetchEntityCollection()<br/>- Fetching a corresponding entity using an overload of
		/// DataAccessAdapter.FetchEntity()</returns>
		public static IPrefetchPathElement2 PrefetchPathLesson
		{
			// Builds an n:1 element that loads Lesson through the Lessonid relation into the
			// property "Lesson", matched by name in SetRelatedEntityProperty.
			get { return new PrefetchPathElement2(new EntityCollection(new LessonEntityFactory()), (IEntityRelation)Relations.LessonEntityUsingLessonid, (int)Priderex.MemoduxPlus.DB.EntityType.SelectedlessonEntity, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, 0, null, null, null, null, "Lesson", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
			
		/// <summary>The custom properties for this entity type.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<string, string> CustomPropertiesOfType 
		{ 
			// Instance access to the shared static table.
			get { return SelectedlessonEntity.CustomProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>For future use</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>The custom properties for the type of this entity instance.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType 
		{ 
			// Instance access to the shared per-field tables.
			get { return SelectedlessonEntity.FieldsCustomProperties;}
		}

		/// <summary>The Lessonid property of the Entity Selectedlesson<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Selectedlesson"."Lessonid".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 Lessonid
		{
			get
			{
				// An unset field comes back as null and is replaced by the Int32 default of 0, so
				// an unset key and a key of 0 read the same.
				object valueToReturn = base.GetCurrentFieldValue((int)SelectedlessonFieldIndex.Lessonid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// The setter goes through SetNewFieldValue, so a changed value also detaches the
			// Lesson reference.
			set	{ SetNewFieldValue((int)SelectedlessonFieldIndex.Lessonid, value); }
		}

		/// <summary>The Userid property of the Entity Selectedlesson<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Selectedlesson"."Userid".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 Userid
		{
			get
			{
				// Same null-to-0 substitution as Lessonid.
				object valueToReturn = base.GetCurrentFieldValue((int)SelectedlessonFieldIndex.Userid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// A changed value also detaches the Users reference.
			set	{ SetNewFieldValue((int)SelectedlessonFieldIndex.Userid, value); }
		}

		/// <summary>Gets / sets related entity of type 'UsersEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/>
		///</summary>
		[Browsable(false)]
		public virtual UsersEntity Users
		{
			get { return _users; }
			set
			{
				// While deserializing, the link is rebuilt directly, without signalling the other
				// side.
				if(base.IsDeserializing)
				{
					SetupSyncUsers(value);
				}
				else
				{
					// Null is handled by asking the current user to unset this row, which comes
					// back through UnsetRelatedEntity; with no current user, nothing happens.
					if(value==null)
					{
						if(_users != null)
						{
							_users.UnsetRelatedEntity(this, "Selectedlesson");
						}
					}
					else
					{
						((IEntity2)value).SetRelatedEntity(this, "Selectedlesson");
					}
				}
			}
		}
		
		/// <summary>Gets / sets related entity of type 'LessonEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/>
		///</summary>
		[Browsable(false)]
		public virtual LessonEntity Lesson
		{
			get { return _lesson; }
			set
			{
				// While deserializing, the lesson link is rebuilt directly, without signalling.
				if(base.IsDeserializing)
				{
					SetupSyncLesson(value);
				}
				else
				{
					// Null asks the current lesson to release this row, and that call returns
					// through UnsetRelatedEntity; with no lesson held, nothing happens.
					if(value==null)
					{
						if(_lesson != null)
						{
							_lesson.UnsetRelatedEntity(this, "Selectedlesson");
						}
					}
					else
					{
						((IEntity2)value).SetRelatedEntity(this, "Selectedlesson");
					}
				}
			}
		}

		/// <summary>Returns a value indicating whether this object is a subtype or the root supertype of an inheritance hierarchy.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;} }

		/// <summary> Returns true if this object is a subtype, false if it isn't.</summary>
		protected override bool LLBLGenProIsSubType { get{ return false;} }

		/// <summary>Returns the value of the object's discriminator column. Only valid if this object is a subtype</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue { get { return (int)Priderex.MemoduxPlus.DB.EntityType.SelectedlessonEntity; } }

		#endregion
    }
}
