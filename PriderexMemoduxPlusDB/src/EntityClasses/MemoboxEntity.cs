/*
 * Represents one per-user box entry whose three key fields (user, vocable and lesson ids) also
 * point at a user, a lesson and a vocable record, and keeps each loaded related record consistent
 * with its key field. Assigning a record through Users, Lesson or Vocable hands the link to that
 * record, while writing a key field directly detaches the matching loaded record in
 * SetNewFieldValue. The SetupSync and DesetupSync pairs are the only places outside construction
 * that attach and detach the three references and their change handlers. Serialization writes and
 * reads those references under fixed names so links survive a round trip, and the class also
 * builds filters and prefetch paths for fetching the related records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.EntityClasses 
{
	/// <summary>
	/// Entity class which represents the entity 'Memobox'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MemoboxEntity : EntityBase2, ISerializable
	{
		/// <summary>
		/// Outside construction and deserialization, these three references are set only by the
		/// SetupSync methods and cleared only by the DesetupSync methods, so each property-changed
		/// subscription stays paired with its reference.
		/// </summary>
		private UsersEntity _users;
		private LessonEntity _lesson;
		private VocableEntity _vocable;

		/// <summary>
		/// Shared by every instance; created once by the static constructor and left empty, since
		/// SetupCustomPropertyHashtables adds nothing to it.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>
		/// Maps each field name (Userid, Vocableid, Lessonid) to its own empty dictionary of custom
		/// properties; the keys must match the field names exactly for lookups by field name to
		/// find them.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> 
		/// Initializes the <see cref="MemoboxEntity"/> class.
		/// </summary>
		static MemoboxEntity()
		{
			// A static constructor runs once, before the first instance is created or any static
			// member is read, so both dictionaries exist before CustomProperties or
			// FieldsCustomProperties can return them.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public MemoboxEntity():base("MemoboxEntity")
		{
			// Produces a fresh field set, marked new, with no related records attached.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// <remarks>Used by DataAccessAdapter when it's materializing entities.</remarks>
		public MemoboxEntity(IEntityFields2 fields):base("MemoboxEntity")
		{
			// Keeps the supplied field set instead of creating one; InitClassEmpty still marks the
			// entity new, and nothing is read here.
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this MemoboxEntity</param>
		public MemoboxEntity(IValidator validator):base("MemoboxEntity")
		{
			// Same as the default constructor except that the given validator replaces the one
			// CreateValidator would build.
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary>CTor</summary>
		/// <param name="userid">PK value for Memobox which data should be fetched into this Memobox object</param>
		/// <param name="vocableid">PK value for Memobox which data should be fetched into this Memobox object</param>
		/// <param name="lessonid">PK value for Memobox which data should be fetched into this Memobox object</param>
		public MemoboxEntity(System.Int32 userid, System.Int32 vocableid, System.Int32 lessonid):base("MemoboxEntity")
		{
			// InitClassEmpty must run first, because the key setters below write into the Fields
			// object it installs.
			InitClassEmpty(CreateValidator(), CreateFields());
			// The parameter order is user, vocable, lesson, unlike the user, lesson, vocable order
			// used elsewhere; new MemoboxEntity(4, 9, 2) gives Userid 4, Vocableid 9, Lessonid 2.
			// No row is read, so the entity stays new with only its key set.
			this.Userid = userid;
			this.Vocableid = vocableid;
			this.Lessonid = lessonid;
		}

		/// <summary>CTor</summary>
		/// <param name="userid">PK value for Memobox which data should be fetched into this Memobox object</param>
		/// <param name="vocableid">PK value for Memobox which data should be fetched into this Memobox object</param>
		/// <param name="lessonid">PK value for Memobox which data should be fetched into this Memobox object</param>
		/// <param name="validator">The custom validator object for this MemoboxEntity</param>
		public MemoboxEntity(System.Int32 userid, System.Int32 vocableid, System.Int32 lessonid, IValidator validator):base("MemoboxEntity")
		{
			// Same as the key constructor above, but with the caller's validator instead of the
			// one from CreateValidator.
			InitClassEmpty(validator, CreateFields());
			this.Userid = userid;
			this.Vocableid = vocableid;
			this.Lessonid = lessonid;
		}

		/// <summary>CTor for deserialization</summary>
		/// <remarks>Used for deserialization.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected MemoboxEntity(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
			// The names read here must match those written in GetObjectData, since
			// SerializationInfo.GetValue throws when a name is missing. Event subscriptions are
			// not serialized, so each restored non-null record gets its AfterSave handler attached
			// again.
			this._users = (UsersEntity)info.GetValue("_users", typeof(UsersEntity));
			if(this._users!=null)
			{
				this._users.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			this._lesson = (LessonEntity)info.GetValue("_lesson", typeof(LessonEntity));
			if(this._lesson!=null)
			{
				this._lesson.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			this._vocable = (VocableEntity)info.GetValue("_vocable", typeof(VocableEntity));
			if(this._vocable!=null)
			{
				this._vocable.AfterSave+=new EventHandler(OnEntityAfterSave);
			}

			// Called only after the three references are restored, passing the single shared
			// field-info provider to the base class's deserialization fixup.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}

		/// <summary>Sets the value of a new field <i>without</i> firing events and <i>without</i> performing validation. All other behaviors are the same as in the regular SetNewFieldValue method.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="value">New value of the field</param>
		/// <returns>true if new value is different than the old value, false otherwise</returns>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// Passing false to the base overload skips validation and change events; the result is
			// true only when the stored value actually changed.
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			// Enum.IsDefined is needed because casting an out-of-range int to the enum does not
			// fail; an unknown index skips both the switch and PostFieldValueSetAction.
			if(toReturn && Enum.IsDefined(typeof(MemoboxFieldIndex), (MemoboxFieldIndex)fieldIndex))
			{
				switch((MemoboxFieldIndex)fieldIndex)
				{
					// A changed key field no longer matches the loaded related record, so that
					// record is detached; resetFKFields is false because resetting the key field
					// here would wipe the value just written. Example: Userid 5 with Users loaded,
					// set to 7: the base returns true, Users becomes null and Userid stays 7;
					// setting 7 again returns false and nothing is detached.
					case MemoboxFieldIndex.Userid:
						DesetupSyncUsers(true, false);
						break;
					case MemoboxFieldIndex.Vocableid:
						DesetupSyncVocable(true, false);
						break;
					case MemoboxFieldIndex.Lessonid:
						DesetupSyncLesson(true, false);
						break;
					default:
						break;
				}
				PostFieldValueSetAction(toReturn, ((IFieldInfo)Fields[fieldIndex]).Name);
			}
			return toReturn;
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// Goes through the public property setters, so prefetched records follow the same
			// linking path as assignments in user code. The names must match those given in the
			// PrefetchPath properties; an unknown name is ignored without error.
			switch(propertyName)
			{
				case "Users":
					this.Users = (UsersEntity)entity;
					break;
				case "Lesson":
					this.Lesson = (LessonEntity)entity;
					break;
				case "Vocable":
					this.Vocable = (VocableEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity property.</param>
		/// <remarks>Used by EntityCore and prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// Each case attaches the record through its SetupSync method before raising
			// OnRelatedEntitySet, so handlers of that notification already see the new reference
			// in place; an unknown field name does nothing.
			switch(fieldName)
			{
				case "Users":
					SetupSyncUsers(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Lesson":
					SetupSyncLesson(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Vocable":
					SetupSyncVocable(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property referenced by the fieldname specified. If it's a 1:1 relation, the property is set to null otherwise the property is removed from the collection referenced.</summary>
		/// <param name="relatedEntity">Entity to unset as the related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity property.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		/// <remarks>Used by EntityCore logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Detaches with signalRelatedEntity false, so the related record's UnsetRelatedEntity
			// is not called back from here, and resetFKFields true, so the matching key field is
			// reset as well. Since each of these fields is part of the primary key, unsetting a
			// related record changes this entity's key.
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
				case "Vocable":
					DesetupSyncVocable(false, true);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all the related entities which are depending on this entity, meaning which have an FK to this entity in their PK or unique constraint.</summary>
		/// <returns>List with all depending related entities, or an empty list if there aren't any.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all the related entities on which this entity is depending on, meaning this entity has an FK to the entities in the list returned, in its PK or unique constraints.</summary>
		/// <returns>List with all depended on related entities, or an empty list if there aren't any.</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// Lists only the loaded records this entity's key points at, in the order user,
			// lesson, vocable; null references are skipped, so the list holds zero to three
			// entries.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_users!=null)
			{
				toReturn.Add(_users);
			}
			if(_lesson!=null)
			{
				toReturn.Add(_lesson);
			}
			if(_vocable!=null)
			{
				toReturn.Add(_vocable);
			}
			return toReturn;
		}
		/// <summary>Gets a list of all directly related entity collections, meaning related collections to this entity, which are related using a relation of which this entity is the PK side of.</summary>
		/// <returns>List with all directly related entity collections this entity, or an empty list if there aren't any.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The serialization info to add the related entities to.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Null references are written too, so the deserialization constructor always finds all
			// three names; the base call then adds the remaining entity state.
			info.AddValue("_users", _users);
			info.AddValue("_lesson", _lesson);
			info.AddValue("_vocable", _vocable);
			base.GetObjectData(info, context);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(MemoboxFieldIndex fieldIndex)
		{
			// Reads the field's IsNull flag instead of its current value, which is what
			// TestCurrentFieldValueForNull checks.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(MemoboxFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'UsersEntity'</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoUsers()
		{
			// Builds the filter Users.Id = Userid from the current key value, whether or not a
			// user record is loaded. Example: Userid 12 gives a bucket matching the user with Id
			// 12; an unset Userid reads as 0, so the filter then matches Id 0.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(UsersFieldIndex.Id), null, ComparisonOperator.Equal, this.Userid));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'LessonEntity'</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoLesson()
		{
			// Same pattern for the lesson record: Lesson.Id = Lessonid.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(LessonFieldIndex.Id), null, ComparisonOperator.Equal, this.Lessonid));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'VocableEntity'</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoVocable()
		{
			// Same pattern for the vocable record: Vocable.Id = Vocableid.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VocableFieldIndex.Id), null, ComparisonOperator.Equal, this.Vocableid));
			return bucket;
		}

		/// <summary>Creates entity fields object for this entity.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			// Called by every constructor except the one that receives a field set; virtual, so a
			// subclass can supply a different field set.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity);
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new MemoboxEntityFactory();
		}

		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// Passes this entity's active context down to each loaded related record so they share
			// it; null references are skipped.
			if(_users!=null)
			{
				_users.ActiveContext = base.ActiveContext;
			}
			if(_lesson!=null)
			{
				_lesson.ActiveContext = base.ActiveContext;
			}
			if(_vocable!=null)
			{
				_vocable.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Called from InitClassEmpty before Fields is assigned, so a newly built entity never
			// carries related records.
			this._users = null;
			this._lesson = null;
			this._vocable = null;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables() 
		{
			// Replaces both static dictionaries; every per-field entry starts empty and nothing
			// here adds to it.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Userid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Vocableid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Lessonid", fieldHashtable);
		}
		#endregion
		
		#region Custom Methods
		/// <summary> Removes the sync logic for member _users</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncUsers(bool signalRelatedEntity, bool resetFKFields)
		{
			// The handler passed must equal the one subscribed in SetupSyncUsers; a newly created
			// delegate still matches, because delegate equality compares target and method. The
			// field is cleared after the base call whatever the flags are.
			base.PerformDesetupSyncRelatedEntity( _users, new PropertyChangedEventHandler( OnUsersPropertyChanged ), "Users", MemoboxEntity.Relations.UsersEntityUsingUserid, true, signalRelatedEntity, "Memobox", resetFKFields, new int[] { (int)MemoboxFieldIndex.Userid } );
			_users = null;
		}

		/// <summary> Sync's the related entity in property _users, using the related FK fields</summary>
		/// <param name="relatedEntity">Related entity of type 'Users' to sync</param>
		private void SetupSyncUsers(IEntity2 relatedEntity)
		{
			// Detaching first removes the link and handler of any previous user record before the
			// reference is replaced; _users must be assigned before the base call because the new
			// record is passed from that field.
			if(_users!=relatedEntity)
			{
				DesetupSyncUsers(true, true);
				_users = (UsersEntity)relatedEntity;
				PerformSetupSyncRelatedEntity(_users, new PropertyChangedEventHandler( OnUsersPropertyChanged ), "Users", MemoboxEntity.Relations.UsersEntityUsingUserid, true, new string[] {  } );
			}
		}

		/// <summary> Handles property change notifications on related entity UsersEntity</summary>
		/// <param name="sender">The entity which raised the event</param>
		/// <param name="e">Event data, members are same as in the property changed event. Not used in this method.</param>
		private void OnUsersPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Subscribed in SetupSyncUsers and removed in DesetupSyncUsers; no property name has
			// its own case, so a change on the user record has no effect here.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Removes the sync logic for member _lesson</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncLesson(bool signalRelatedEntity, bool resetFKFields)
		{
			// Same as DesetupSyncUsers, but for the lesson record and the Lessonid field.
			base.PerformDesetupSyncRelatedEntity( _lesson, new PropertyChangedEventHandler( OnLessonPropertyChanged ), "Lesson", MemoboxEntity.Relations.LessonEntityUsingLessonid, true, signalRelatedEntity, "Memobox", resetFKFields, new int[] { (int)MemoboxFieldIndex.Lessonid } );
			_lesson = null;
		}

		/// <summary> Sync's the related entity in property _lesson, using the related FK fields</summary>
		/// <param name="relatedEntity">Related entity of type 'Lesson' to sync</param>
		private void SetupSyncLesson(IEntity2 relatedEntity)
		{
			// Same order as SetupSyncUsers: detach the old lesson record, then assign and link the
			// new one.
			if(_lesson!=relatedEntity)
			{
				DesetupSyncLesson(true, true);
				_lesson = (LessonEntity)relatedEntity;
				PerformSetupSyncRelatedEntity(_lesson, new PropertyChangedEventHandler( OnLessonPropertyChanged ), "Lesson", MemoboxEntity.Relations.LessonEntityUsingLessonid, true, new string[] {  } );
			}
		}

		/// <summary> Handles property change notifications on related entity LessonEntity</summary>
		/// <param name="sender">The entity which raised the event</param>
		/// <param name="e">Event data, members are same as in the property changed event. Not used in this method.</param>
		private void OnLessonPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Removes the sync logic for member _vocable</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncVocable(bool signalRelatedEntity, bool resetFKFields)
		{
			// Same as DesetupSyncUsers, but for the vocable record and the Vocableid field.
			base.PerformDesetupSyncRelatedEntity( _vocable, new PropertyChangedEventHandler( OnVocablePropertyChanged ), "Vocable", MemoboxEntity.Relations.VocableEntityUsingVocableid, true, signalRelatedEntity, "Memobox", resetFKFields, new int[] { (int)MemoboxFieldIndex.Vocableid } );
			_vocable = null;
		}

		/// <summary> Sync's the related entity in property _vocable, using the related FK fields</summary>
		/// <param name="relatedEntity">Related entity of type 'Vocable' to sync</param>
		private void SetupSyncVocable(IEntity2 relatedEntity)
		{
			// Same order as SetupSyncUsers: detach the old vocable record, then assign and link
			// the new one.
			if(_vocable!=relatedEntity)
			{
				DesetupSyncVocable(true, true);
				_vocable = (VocableEntity)relatedEntity;
				PerformSetupSyncRelatedEntity(_vocable, new PropertyChangedEventHandler( OnVocablePropertyChanged ), "Vocable", MemoboxEntity.Relations.VocableEntityUsingVocableid, true, new string[] {  } );
			}
		}

		/// <summary> Handles property change notifications on related entity VocableEntity</summary>
		/// <param name="sender">The entity which raised the event</param>
		/// <param name="e">Event data, members are same as in the property changed event. Not used in this method.</param>
		private void OnVocablePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this MemoboxEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// Order matters: members are cleared before Fields is set, and Fields must be set
			// before any key setter runs, as the key constructors do right after this call;
			// OnInitializing and OnInitialized bracket the whole step.
			OnInitializing();
			InitClassMembers();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;
			OnInitialized();
		}
		#endregion
		

		#region Class Property Declarations

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static MemoboxRelations Relations
		{
			// Each read allocates a new relations object, so repeated reads in a loop create a new
			// object every time.
			get { return new MemoboxRelations(); }
		}

		/// <summary>Gets a hashtable which contains the definition of custom properties, for this type of entity, which aren't mapped onto fields, and which aren't generated per field.</summary>
		/// <remarks>Returns an empty hashtable when no fields with custom properties are available. Custom properties are read from the config file. If you need
		/// designtime set custom properties, override this property and return a new hashtable with the defined properties in it.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			// Returns the shared static dictionary itself, so changes made through it are seen by
			// every instance.
			get { return _customProperties;}
		}
		
		/// <summary>Gets a list of all prefetch paths that are available for this MemoboxEntity, prefeteching the entity over the path specified.</summary>
		/// <remarks>See development guide at section 'Selection &amp; Prefetching'.</remarks>
		public static IPrefetchPathElement2 PrefetchPathUsers
		{
			// Builds a new path element on each read, so one caller can adjust it without
			// affecting others. The name "Users" is what SetRelatedEntityProperty switches on when
			// the fetched record is assigned back to this entity.
			get { return new PrefetchPathElement2(new EntityCollection(new UsersEntityFactory()), MemoboxEntity.Relations.UsersEntityUsingUserid, (int)Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, 0, null, null, null, null, "Users", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets a list of all prefetch paths that are available for this MemoboxEntity, prefeteching the entity over the path specified.</summary>
		/// <remarks>See development guide at section 'Selection &amp; Prefetching'.</remarks>
		public static IPrefetchPathElement2 PrefetchPathLesson
		{
			// Same as PrefetchPathUsers for lesson records; the name must stay "Lesson" to match
			// SetRelatedEntityProperty.
			get { return new PrefetchPathElement2(new EntityCollection(new LessonEntityFactory()), MemoboxEntity.Relations.LessonEntityUsingLessonid, (int)Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, 0, null, null, null, null, "Lesson", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets a list of all prefetch paths that are available for this MemoboxEntity, prefeteching the entity over the path specified.</summary>
		/// <remarks>See development guide at section 'Selection &amp; Prefetching'.</remarks>
		public static IPrefetchPathElement2 PrefetchPathVocable
		{
			// Same as PrefetchPathUsers for vocable records; the name must stay "Vocable" to match
			// SetRelatedEntityProperty.
			get { return new PrefetchPathElement2(new EntityCollection(new VocableEntityFactory()), MemoboxEntity.Relations.VocableEntityUsingVocableid, (int)Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, 0, null, null, null, null, "Vocable", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}


		/// <summary>Gets a hashtable which contains the definition of custom properties, for this type of entity, which aren't mapped onto fields, and which aren't generated per field.</summary>
		/// <remarks>Returns an empty hashtable when no fields with custom properties are available. Custom properties are read from the config file. If you need
		/// designtime set custom properties, override this property and return a new hashtable with the defined properties in it.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<string, string> CustomPropertiesOfType
		{
			// Instance view of the static CustomProperties, for code that holds only an instance.
			get { return CustomProperties;}
		}
		
		/// <summary>Gets a hashtable which contains the definitions of custom properties for all fields for this type of entity.</summary>
		/// <remarks>Returns an empty hashtable when no fields with custom properties are available. Custom properties are read from the config file. If you need
		/// designtime set custom properties, override this property and return a new hashtable with the defined properties in it. In the hashtable it holds per
		/// fieldname (key) a hashtable of custom propertyname-value pairs. </remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets a hashtable which contains the definitions of custom properties for all fields for this type of entity.</summary>
		/// <remarks>Returns an empty hashtable when no fields with custom properties are available. Custom properties are read from the config file. If you need
		/// designtime set custom properties, override this property and return a new hashtable with the defined properties in it. In the hashtable it holds per
		/// fieldname (key) a hashtable of custom propertyname-value pairs. </remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}
				
		/// <summary> The Userid property of the Entity Memobox<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Memobox"."UserId".<br/>Primary key field.<br/></remarks>
		public virtual System.Int32 Userid
		{
			get
			{
				// An unset field reads as null and becomes the Int32 default, so a new entity
				// reports 0 instead of throwing on the cast.
				object valueToReturn = base.GetCurrentFieldValue((int)MemoboxFieldIndex.Userid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// Goes through SetNewFieldValue, so a changed value detaches any loaded user record.
			set	{ SetNewFieldValue((int)MemoboxFieldIndex.Userid, value); }
		}
		/// <summary> The Vocableid property of the Entity Memobox<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Memobox"."VocableId".<br/>Primary key field.<br/></remarks>
		public virtual System.Int32 Vocableid
		{
			get
			{
				// Same null-to-0 rule as Userid.
				object valueToReturn = base.GetCurrentFieldValue((int)MemoboxFieldIndex.Vocableid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	{ SetNewFieldValue((int)MemoboxFieldIndex.Vocableid, value); }
		}
		/// <summary> The Lessonid property of the Entity Memobox<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Memobox"."LessonId".<br/>Primary key field.<br/></remarks>
		public virtual System.Int32 Lessonid
		{
			get
			{
				// Same null-to-0 rule as Userid.
				object valueToReturn = base.GetCurrentFieldValue((int)MemoboxFieldIndex.Lessonid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	{ SetNewFieldValue((int)MemoboxFieldIndex.Lessonid, value); }
		}
		/// <summary>Gets / sets related entity of type 'UsersEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual UsersEntity Users
		{
			get { return _users; }
			set
			{
				// During deserialization the link is set directly with SetupSyncUsers; otherwise
				// the work is handed to the user record itself under the name "Memobox".
				if(base.IsDeserializing)
				{
					SetupSyncUsers(value);
				}
				else
				{
					// Null with no user loaded does nothing; null with one loaded asks that record
					// to unset this entry.
					if(value==null)
					{
						if(_users != null)
						{
							_users.UnsetRelatedEntity(this, "Memobox");
						}
					}
					else
					{
						((IEntity2)value).SetRelatedEntity(this, "Memobox");
					}
				}
			}
		}
		/// <summary>Gets / sets related entity of type 'LessonEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual LessonEntity Lesson
		{
			get
			{
				if((_lesson == null) && LazyLoadDue("Lesson", false)) { this.Lesson = FetchRelatedEntity<LessonEntity>(new LessonEntityFactory(), GetRelationInfoLesson()); }
				return _lesson;
			}
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncLesson(value);
				}
				else
				{
					// Same rules as the Users setter, applied to the lesson record.
					if(value==null)
					{
						if(_lesson != null)
						{
							_lesson.UnsetRelatedEntity(this, "Memobox");
						}
					}
					else
					{
						((IEntity2)value).SetRelatedEntity(this, "Memobox");
					}
				}
			}
		}
		/// <summary>Gets / sets related entity of type 'VocableEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual VocableEntity Vocable
		{
			get
			{
				if((_vocable == null) && LazyLoadDue("Vocable", false)) { this.Vocable = FetchRelatedEntity<VocableEntity>(new VocableEntityFactory(), GetRelationInfoVocable()); }
				return _vocable;
			}
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncVocable(value);
				}
				else
				{
					// Same rules as the Users setter, applied to the vocable record.
					if(value==null)
					{
						if(_vocable != null)
						{
							_vocable.UnsetRelatedEntity(this, "Memobox");
						}
					}
					else
					{
						((IEntity2)value).SetRelatedEntity(this, "Memobox");
					}
				}
			}
		}
		/// <summary>Returns the hierarchy type of this entity, i.e. in a hierarchy of entities, which 'entity' is this entity.</summary>
		/// <remarks>Can be used to determine which concrete entity type is encapsulated inside an IEntity interface reference. </remarks>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None; }}
		
		/// <summary>Returns true if this entity is the root of a hierarchy in the inheritance scheme.</summary>
		protected override bool LLBLGenProIsSubType { get { return false; }}

		/// <summary>Returns the value of the entity type, of this instance. May not be used in all persistence storages, default value is 0. Is mapped onto a field in the persistence storage if the field is defined in the entity. In that
		/// case this property returns the value of that field.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return 3; }
		}
		#endregion	
	}
}
