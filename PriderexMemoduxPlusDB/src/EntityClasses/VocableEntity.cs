/*
 * Maps one row of the vocable table onto an LLBLGen adapter entity and keeps its object graph in
 * step with the foreign key Simplexid, which points at another word of the same type. A word
 * reaches its base word through _vocable, and the base word holds the reverse list in Vocable_.
 * Changes from either side run through SetRelatedEntity, SetupSyncVocable and DesetupSyncVocable,
 * so that _vocable, the base word's collection and the Simplexid field agree. Card-box rows arrive
 * in Memobox, and the lessons and users reached through those rows sit in collections that stay
 * read-only except while SetRelatedEntityProperty adds to them. Every constructor ends in
 * InitClassEmpty, and serialization writes the five relation members by hand, storing empty
 * collections as null so the lazy property getters rebuild them afterwards.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using SD.LLBLGen.Pro.ORMSupportClasses;

using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;


namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Vocable'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class VocableEntity : EntityBase2, ISerializable
	{
		/// <summary>
		/// Card-box rows whose Vocableid equals this Id. The Memobox getter creates this on first
		/// read and registers this entity as its container under the name "Vocable".
		/// </summary>
		private EntityCollection<MemoboxEntity> _memobox;
		/// <summary>
		/// Words whose Simplexid points at this Id, the reverse side of _vocable. A base word's
		/// SetRelatedEntity and UnsetRelatedEntity reach it under the name "Vocable_".
		/// </summary>
		private EntityCollection<VocableEntity> _vocable_;
		/// <summary>
		/// Lessons reached by joining through the card-box rows. It is kept read-only, and
		/// SetRelatedEntityProperty lifts that flag only around its own Add.
		/// </summary>
		private EntityCollection<LessonEntity> _lessonCollectionViaMemobox;
		/// <summary>
		/// Users reached through the card-box rows, with the same read-only handling as the lesson
		/// collection.
		/// </summary>
		private EntityCollection<UsersEntity> _usersCollectionViaMemobox;
		/// <summary>
		/// The base word this word derives from. Only SetupSyncVocable and the deserialization
		/// constructor give it a non-null value, and DesetupSyncVocable always sets it back to
		/// null.
		/// </summary>
		private VocableEntity _vocable;
		/// <summary>
		/// Shared by all instances and created once by the static constructor. No entries are ever
		/// added in this class, so it stays empty.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>
		/// Keyed by field name, with one empty dictionary per mapped field. Adding the same field
		/// name twice would make Dictionary.Add throw ArgumentException.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static VocableEntity()
		{
			// A static constructor runs before any instance is created and before any static
			// member is read, so both static dictionaries are set before anyone can read them.
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public VocableEntity() : base("VocableEntity")
		{
			// Every constructor funnels into InitClassEmpty, which marks the entity as new. The
			// overloads differ only in where the validator and the fields object come from.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to use for this entity.</param>
		public VocableEntity(IEntityFields2 fields) : base("VocableEntity")
		{
			// Uses the caller's fields object in place of one built by CreateFields, together with
			// the default validator.
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this VocableEntity</param>
		public VocableEntity(IValidator validator) : base("VocableEntity")
		{
			// The caller supplies the validator, and the fields are built fresh for this entity
			// type.
			InitClassEmpty(validator, CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for Vocable which data should be fetched into this Vocable object</param>
		public VocableEntity(System.Int32 id) : base("VocableEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
			// This only stores the key, and the entity stays marked as new; nothing is read here.
			// Id goes through the property setter and so through SetNewFieldValue, but because it
			// is not Simplexid no related-entity sync is touched.
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Vocable which data should be fetched into this Vocable object</param>
		/// <param name="validator">The custom validator object for this VocableEntity</param>
		public VocableEntity(System.Int32 id, IValidator validator) : base("VocableEntity")
		{
			InitClassEmpty(validator, CreateFields());
			// Same as the constructor above, except that the caller's validator is kept.
			this.Id = id;
		}

		/// <summary>Protected CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected VocableEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Each collection may come back null, because GetObjectData writes null for empty
			// ones. The lazy getters recreate them on the next access.
			_memobox = (EntityCollection<MemoboxEntity>)info.GetValue("_memobox", typeof(EntityCollection<MemoboxEntity>));
			_vocable_ = (EntityCollection<VocableEntity>)info.GetValue("_vocable_", typeof(EntityCollection<VocableEntity>));
			_lessonCollectionViaMemobox = (EntityCollection<LessonEntity>)info.GetValue("_lessonCollectionViaMemobox", typeof(EntityCollection<LessonEntity>));
			_usersCollectionViaMemobox = (EntityCollection<UsersEntity>)info.GetValue("_usersCollectionViaMemobox", typeof(EntityCollection<UsersEntity>));
			// A null entry here just leaves the base word unset, and the handler below is then
			// skipped.
			_vocable = (VocableEntity)info.GetValue("_vocable", typeof(VocableEntity));
			if(_vocable!=null)
			{
				// Event subscriptions are not written by GetObjectData. Without re-attaching
				// AfterSave here, the deserialized copy would no longer react when its base word
				// is saved.
				_vocable.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			// This runs last, after every member is restored, and hands the singleton field info
			// provider to the base class so it can complete the rebuild.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Sets the field at the given index to the new value. If the FK field to the related Vocable is changed, the related Vocable is unassigned.</summary>
		public override bool SetNewFieldValue(int fieldIndex, object value) 
		{ 
			// The base call reports whether the value was stored, and the follow-up work below
			// runs only when it was.
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			// Enum.IsDefined guards the cast, so an index outside VocableFieldIndex skips both the
			// sync reset and PostFieldValueSetAction.
			if(toReturn && Enum.IsDefined(typeof(VocableFieldIndex), fieldIndex))
			{
				switch((VocableFieldIndex)fieldIndex)
				{
					case VocableFieldIndex.Simplexid:
						// Changing the foreign key detaches the loaded base word. The base word is
						// told to drop this word from its Vocable_ list (signal true), but the key
						// is not reset (false) because it already holds the new value. Example:
						// changing Simplexid from 7 to 9 leaves Vocable reading null rather than
						// still pointing at word 7.
						DesetupSyncVocable(true, false);
						break;
					default:
						break;
				}
				// This runs for every defined field after the switch, using the field name taken
				// from the fields object.
				base.PostFieldValueSetAction(toReturn, ((IFieldInfo)Fields[fieldIndex]).Name);
			}
			
			return toReturn;
		}
		
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Related entity to set.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// These are property names. The two many-to-many collections can only be filled
			// through this method, because SetRelatedEntity has no case for them. Unknown names
			// fall to default and are ignored.
			switch(propertyName)
			{
				case "Vocable":
					// Assigning through the Vocable setter means the base word's side is updated
					// as well.
					this.Vocable = (VocableEntity)entity;
					break;
				case "Memobox":
					this.Memobox.Add((MemoboxEntity)entity);
					break;
				case "Vocable_":
					this.Vocable_.Add((VocableEntity)entity);
					break;
				case "LessonCollectionViaMemobox":
					// The read-only flag is lifted only for this one Add and is restored straight
					// after it.
					this.LessonCollectionViaMemobox.IsReadOnly = false;
					this.LessonCollectionViaMemobox.Add((LessonEntity)entity);
					this.LessonCollectionViaMemobox.IsReadOnly = true;
					break;
				case "UsersCollectionViaMemobox":
					this.UsersCollectionViaMemobox.IsReadOnly = false;
					this.UsersCollectionViaMemobox.Add((UsersEntity)entity);
					this.UsersCollectionViaMemobox.IsReadOnly = true;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Related entity to set.</param>
		/// <param name="fieldName">Name of the field the relation is mapped on.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// fieldName names this entity's own member that should receive relatedEntity. A base
			// word calling SetRelatedEntity(child, "Vocable_") lands in the Vocable_ case, and a
			// call on a child with "Vocable" lands in the first case. Each handled case then
			// raises OnRelatedEntitySet.
			switch(fieldName)
			{
				case "Vocable":
					// SetupSyncVocable first detaches any previous base word and then links the
					// new one.
					SetupSyncVocable(relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Memobox":
					this.Memobox.Add((MemoboxEntity)relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Vocable_":
					this.Vocable_.Add((VocableEntity)relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property. If relation is 1:n or 1:1 and the entity is not deleted as a result of this unset action, the foreign key field(s) in the entity will be set to null.</summary>
		/// <param name="relatedEntity">Related entity to unset.</param>
		/// <param name="fieldName">Name of the field the relation is mapped on.</param>
		/// <param name="signalRelatedEntityManyToOne">If set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Mirrors SetRelatedEntity. The notify flag is passed on only for the two collection
			// removals.
			switch(fieldName)
			{
				case "Vocable":
					// The base word started this call, so it is not signalled back (false).
					// Simplexid is reset (true) so the key no longer points at that word.
					DesetupSyncVocable(false, true);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Memobox":
					// Removing from the collection is left to the base class, which also gets the
					// flag that says whether to notify the removed entity's many-to-one side.
					base.PerformRelatedEntityRemoval((IEntityCollection2)this.Memobox, relatedEntity,signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Vocable_":
					base.PerformRelatedEntityRemoval((IEntityCollection2)this.Vocable_, relatedEntity,signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets all related data objects which depend on this entity via 1:1 relations.</summary>
		/// <returns>All entities which depend on this entity.</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// This entity has no 1:1 relations, so the returned list is always empty.
			List<IEntity2> dependingEntities = new List<IEntity2>();
			return dependingEntities;
		}
		
		/// <summary>Gets all related data objects this entity depends on via 1:1 or m:1 relations.</summary>
		/// <returns>all other entities the specified entity depends on. </returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> dependentEntities = new List<IEntity2>();
			// The base word is listed only when its object is loaded. A Simplexid value without a
			// loaded object adds nothing.
			if(_vocable!=null)
			{
				dependentEntities.Add(_vocable);
			}

			return dependentEntities;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity. This method is used by generic DAO functionality. E.g.
		///          preventing recursion when persisting a graph.
		/// </summary>
		/// <returns>List with references to all the IEntityCollection2 typed member variables of this entity.</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Reading through the properties creates Memobox and Vocable_ if they are still null,
			// so both entries are always non-null. The two read-only many-to-many collections are
			// not part of this list.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.Memobox);
			toReturn.Add(this.Vocable_);
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Empty collections are stored as null.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A null or empty collection is written as null, and the deserialization constructor
			// reads it back as a null field.
			info.AddValue("_memobox", ((_memobox!=null) && (_memobox.Count>0)) ? _memobox : null);
			info.AddValue("_vocable_", ((_vocable_!=null) && (_vocable_.Count>0)) ? _vocable_ : null);
			info.AddValue("_lessonCollectionViaMemobox", ((_lessonCollectionViaMemobox!=null) && (_lessonCollectionViaMemobox.Count>0)) ? _lessonCollectionViaMemobox : null);
			info.AddValue("_usersCollectionViaMemobox", ((_usersCollectionViaMemobox!=null) && (_usersCollectionViaMemobox.Count>0)) ? _usersCollectionViaMemobox : null);
			// The base word is written even when it is null, so the key always exists for the
			// GetValue call in the deserialization constructor.
			info.AddValue("_vocable", _vocable);
			// The base class adds its own state last. The key names used here must match the ones
			// read in the protected constructor.
			base.GetObjectData(info, context);
		}

		/// <summary>Creates the filter for the UCWord_WordclassidFormsCave unique constraint</summary>
		/// <returns>IPredicateExpression which represents the filter to get an object which is unique for the pre-defined unique constraint</returns>
		public IPredicateExpression ConstructFilterForUCWordWordclassidFormsCave()
		{
			// Builds one condition for each column of the unique constraint: Word, Wordclassid,
			// Forms and Cave. Add on a PredicateExpression joins them with AND, and because no
			// compare value is given, each predicate compares against this entity's current value
			// for that field.
			IPredicateExpression filter = new PredicateExpression();
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)VocableFieldIndex.Word], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)VocableFieldIndex.Wordclassid], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)VocableFieldIndex.Forms], null, ComparisonOperator.Equal));
			filter.Add(new FieldCompareValuePredicate(this.Fields[(int)VocableFieldIndex.Cave], null, ComparisonOperator.Equal));

			return filter;
		}

		/// <summary>Performs an in-memory test on the Original_value for the field defined using the parameter. Returns true
		///         if the value is NULL, false otherwise
		/// </summary>
		/// <param name="fieldIndex">Index of the field to test if is NULL</param>
		/// <returns>True if NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(VocableFieldIndex fieldIndex)
		{
			// Reads the IsNull flag held on the field object itself, unlike the next method, which
			// asks the base class about the current value.
			return this.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Performs an in-memory test on the new value entered for the field defined using the parameter. Returns true
		///         if the value is NULL, false otherwise
		/// </summary>
		/// <param name="fieldIndex">Index of the field to test if is NULL</param>
		/// <returns>True if NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(VocableFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}



		/// <summary>Gets the relation info specific for the requested member name, which is of type 'Memobox'. It will return the relationinfo starting from this entity, so from a related entity back to this entity.
		/// Important: the returned relation info object is for usage with prefetch paths. If you need relation info for related entity filtering, 
		/// use the GetRelationInfoMemobox() method</summary>
		/// <returns>Relationinfo for prefetch paths as an IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoMemobox()
		{	
			// Selects the card-box rows whose Vocableid equals the value of Id at the time of the
			// call.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(MemoboxFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
		


		/// <summary>Gets the relation info specific for the requested member name, which is of type 'Vocable'. It will return the relationinfo starting from this entity, so from a related entity back to this entity.
		/// Important: the returned relation info object is for usage with prefetch paths. If you need relation info for related entity filtering, 
		/// use the GetRelationInfoVocable_() method</summary>
		/// <returns>Relationinfo for prefetch paths as an IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoVocable_()
		{	
			// Same shape as GetRelationInfoMemobox, but on this table: it selects the words whose
			// Simplexid equals this Id, that is, the words derived from this one.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VocableFieldIndex.Simplexid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
		


		/// <summary>Gets the relation info specific for the requested member name, which is of type 'LessonCollectionViaMemobox'. It will return the relationinfo starting from this entity, so from a related entity back to this entity.
		/// Important: the returned relation info object is for usage with prefetch paths. If you need relation info for related entity filtering, 
		/// use the GetRelationInfoLessonCollectionViaMemobox() method</summary>
		/// <returns>Relationinfo for prefetch paths as an IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoLessonCollectionViaMemobox()
		{	
			// Joins vocable to card box under the alias Memobox_, then card box to lesson. These
			// aliases must stay in step with PrefetchPathLessonCollectionViaMemobox, and the
			// filter keeps only the rows for this Id.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Relations.MemoboxEntityUsingVocableid, "__VocableEntity__", "Memobox_", JoinHint.None);
			bucket.Relations.Add(MemoboxEntity.Relations.LessonEntityUsingLessonid, "Memobox_", string.Empty, JoinHint.None);

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VocableFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
		


		/// <summary>Gets the relation info specific for the requested member name, which is of type 'UsersCollectionViaMemobox'. It will return the relationinfo starting from this entity, so from a related entity back to this entity.
		/// Important: the returned relation info object is for usage with prefetch paths. If you need relation info for related entity filtering, 
		/// use the GetRelationInfoUsersCollectionViaMemobox() method</summary>
		/// <returns>Relationinfo for prefetch paths as an IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoUsersCollectionViaMemobox()
		{	
			// Same join as the lesson variant, but the second hop follows the card box's Userid
			// relation to the users.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Relations.MemoboxEntityUsingVocableid, "__VocableEntity__", "Memobox_", JoinHint.None);
			bucket.Relations.Add(MemoboxEntity.Relations.UsersEntityUsingUserid, "Memobox_", string.Empty, JoinHint.None);

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VocableFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
		


		/// <summary>Gets the relation info specific for the requested member name, which is of type 'Vocable'. It will return the relationinfo starting from this entity, so from a related entity back to this entity.
		/// Important: the returned relation info object is for usage with prefetch paths. If you need relation info for related entity filtering, 
		/// use the GetRelationInfoVocable() method</summary>
		/// <returns>Relationinfo for prefetch paths as an IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoVocable()
		{	
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// Works in the reverse direction: it picks the word whose Id equals this word's
			// Simplexid. When Simplexid has no value, null is passed as the compare value.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VocableFieldIndex.Id), null, ComparisonOperator.Equal, this.Simplexid));
			return bucket;
		}
		



		/// <summary>Creates a new EntityFields object which has the info about which fields of this Entity are available</summary>
		/// <returns>Fully usable EntityFields object</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.VocableEntity);
		}

		/// <summary>Creates a new entity factory instance which is capable of creating entity factory objects for new entity objects of type Priderex.MemoduxPlus.DB.EntityClasses.VocableEntity</summary>
		/// <returns>A new instance of an EntityFactory</returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// Returns a new factory object on every call.
			return new VocableEntityFactory();
		}

		/// <summary>Adds the internals to the active context.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void AddInternalsToContext()
		{
			// Only members that already exist receive the context. Members that are still null get
			// none here, and their getters later create them without setting one.
			if(_memobox!=null)
			{
				_memobox.ActiveContext = base.ActiveContext;
			}
			if(_vocable_!=null)
			{
				_vocable_.ActiveContext = base.ActiveContext;
			}
			if(_lessonCollectionViaMemobox!=null)
			{
				_lessonCollectionViaMemobox.ActiveContext = base.ActiveContext;
			}
			if(_usersCollectionViaMemobox!=null)
			{
				_usersCollectionViaMemobox.ActiveContext = base.ActiveContext;
			}
			if(_vocable!=null)
			{
				_vocable.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassMembers()
		{
			// Called at the start of InitClassEmpty, so a fresh entity has no related objects
			// until a getter or a sync method creates them.
			_memobox = null;
			_vocable_ = null;
			_lessonCollectionViaMemobox = null;
			_usersCollectionViaMemobox = null;
			_vocable = null;
		}

		private static void SetupCustomPropertyHashtables()
		{
			// Both dictionaries are replaced rather than cleared. This method is called only from
			// the static constructor.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			
			// Each field gets its own new dictionary. Reusing a single instance would make all
			// fields share the same entries.
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Word", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Wordclassid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Forms", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Cave", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Flectiongroupid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Flectiongroupextid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Simplex", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Simplexid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Classgroupid", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Ton", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Grammarinvalid", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _vocable</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncVocable(bool signalRelatedEntity, bool resetFKFields)
		{
			// Unhooks the same handler method that SetupSyncVocable hooked. Delegates for the same
			// method on the same instance compare equal, so this new delegate object still matches
			// the one added. "Vocable_" names the opposite member on the base word, and the int
			// array lists Simplexid as the key field that resetFKFields controls.
			base.PerformDesetupSyncRelatedEntity( _vocable, new PropertyChangedEventHandler( OnVocablePropertyChanged ), "Vocable", VocableEntity.Relations.VocableEntityUsingIdSimplexid, true, signalRelatedEntity, "Vocable_", resetFKFields, new int[] { (int)VocableFieldIndex.Simplexid } );
			// This is cleared even when the base call had nothing to detach, so afterwards the
			// Vocable property always reads null.
			_vocable = null;
		}
		
		/// <summary>setups the sync logic for member _vocable</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncVocable(IEntity2 relatedEntity)
		{
			// Detaching first, with signal and reset both true, makes any previous base word drop
			// this word and clears Simplexid before the new link is made. When there is no
			// previous base word, this step only sets _vocable to null.
			if(_vocable!=relatedEntity)
			{
				DesetupSyncVocable(true, true);
				_vocable = (VocableEntity)relatedEntity;
				// Hooks OnVocablePropertyChanged on the new base word and registers the
				// Id-to-Simplexid relation. A related entity that is not a VocableEntity makes the
				// cast above throw InvalidCastException, while null passes that cast.
				base.PerformSetupSyncRelatedEntity( _vocable, new PropertyChangedEventHandler( OnVocablePropertyChanged ), "Vocable", VocableEntity.Relations.VocableEntityUsingIdSimplexid, true, new string[] {  } );
			}
		}

		/// <summary>Event handler which will be called when Vocable (_vocable) fires the OnPropertyChanged event.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event args to use.</param>
		private void OnVocablePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every property name falls to the default branch, so changes on the base word lead to
			// no action here.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this VocableEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The order matters: OnInitializing fires before any member or field is set, and
			// OnInitialized fires only after the fields, the new flag and the validator are all in
			// place.
			OnInitializing();
			InitClassMembers();

			base.Fields = fields;
			// Marks the entity as not yet persisted, even when a constructor goes on to assign an
			// Id.
			base.IsNew = true;
			base.Validator = validator;
			
			OnInitialized();
		}

		#region Class Property Declarations

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static VocableRelations Relations
		{
			// A new relations object is built on every read.
			get { return new VocableRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			// Returns the one shared instance, so a change made by a caller is seen by every
			// entity of this type.
			get { return _customProperties;}
		}

		/// <summary>Gets the prefetch path to the related entity entity collection Memobox, (1:n). Using this prefetch path, the related (via this FK) entity collection holds the related entities.</summary>
		public static IPrefetchPathElement2 PrefetchPathMemobox
		{
			// A new element with a new empty collection is built on every read, so changes one
			// caller makes to its element do not reach another caller.
			get { return new PrefetchPathElement2(new EntityCollection<MemoboxEntity>(new MemoboxEntityFactory()), Relations.MemoboxEntityUsingVocableid, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, (int)Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity, 0, null, null, null, null, "Memobox", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}
		}
		
		/// <summary>Gets the prefetch path to the related entity entity collection Vocable_, (1:n). Using this prefetch path, the related (via this FK) entity collection holds the related entities.</summary>
		public static IPrefetchPathElement2 PrefetchPathVocable_
		{
			// This is a self-join: the parent and child types are both VocableEntity, joined on
			// Simplexid, and the name "Vocable_" picks the member that receives the results.
			get { return new PrefetchPathElement2(new EntityCollection<VocableEntity>(new VocableEntityFactory()), Relations.VocableEntityUsingSimplexid, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, 0, null, null, null, null, "Vocable_", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}
		}

		/// <summary>Gets the prefetch path to the related entity entity collection LessonCollectionViaMemobox, (m:n, via Memobox). Using this prefetch path, the related (via this FK) entity collection holds the related entities.</summary>
		public static IPrefetchPathElement2 PrefetchPathLessonCollectionViaMemobox
		{
			get
			{
				// The intermediate relation carries the alias Memobox_ on its card-box end,
				// matching the alias in the relation collection. That collection then adds the hop
				// from card box to lesson.
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = Relations.MemoboxEntityUsingVocableid;
				intermediateRelation.SetAliases(string.Empty, "Memobox_");
				relations.Add(Relations.MemoboxEntityUsingVocableid, "__VocableEntity__", "Memobox_", JoinHint.None);
				relations.Add(MemoboxEntity.Relations.LessonEntityUsingLessonid, "Memobox_", string.Empty, JoinHint.None);

				// The ManyToMany type and the relation list make the element go through the card
				// box. Its results are stored in LessonCollectionViaMemobox.
				return new PrefetchPathElement2(new EntityCollection<LessonEntity>(new LessonEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, 0, null, null, relations, null, "LessonCollectionViaMemobox", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary>Gets the prefetch path to the related entity entity collection UsersCollectionViaMemobox, (m:n, via Memobox). Using this prefetch path, the related (via this FK) entity collection holds the related entities.</summary>
		public static IPrefetchPathElement2 PrefetchPathUsersCollectionViaMemobox
		{
			get
			{
				// Same construction as the lesson path, with the card box's Userid relation as the
				// second hop.
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = Relations.MemoboxEntityUsingVocableid;
				intermediateRelation.SetAliases(string.Empty, "Memobox_");
				relations.Add(Relations.MemoboxEntityUsingVocableid, "__VocableEntity__", "Memobox_", JoinHint.None);
				relations.Add(MemoboxEntity.Relations.UsersEntityUsingUserid, "Memobox_", string.Empty, JoinHint.None);

				return new PrefetchPathElement2(new EntityCollection<UsersEntity>(new UsersEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, 0, null, null, relations, null, "UsersCollectionViaMemobox", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>Gets the prefetch path to the related entity entity Vocable, (m:1). Using this prefetch path, the related (via this FK) entity collection holds the related entities.</summary>
		public static IPrefetchPathElement2 PrefetchPathVocable
		{
			// Unlike the other paths, this uses the non-generic EntityCollection, together with
			// the ManyToOne relation on Id and Simplexid, so each word receives its base word in
			// Vocable.
			get { return new PrefetchPathElement2(new EntityCollection(new VocableEntityFactory()), Relations.VocableEntityUsingIdSimplexid, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, 0, null, null, null, null, "Vocable", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}
		}

		/// <summary>Gets a relation collection with the custom properties for a particular entity type. </summary>
		/// <returns>A dictionary with key-value pairs, containing the custom properties fo the entity type</returns>
		[Browsable(false), XmlIgnore]
		public virtual Dictionary<string, string> CustomPropertiesOfType
		{
			get { return VocableEntity.CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Dictionary contains per fieldname a Dictionary with name-value pairs.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>Gets a dictionary with per field a collection with the custom properties </summary>
		/// <returns>A dictionary with per field a collection (dictionary) with the custom properties per field</returns>
		[Browsable(false), XmlIgnore]
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return VocableEntity.FieldsCustomProperties;}
		}

		/// <summary>The Id property of the Entity Vocable<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				// An unset field comes back as null. It is replaced with the Int32 default before
				// the cast, because unboxing null to Int32 would throw NullReferenceException.
				object valueToReturn = base.GetCurrentFieldValue((int)VocableFieldIndex.Id);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// The setter goes through SetNewFieldValue, so the same post-set handling runs as for
			// every other field.
			set	{ SetNewFieldValue((int)VocableFieldIndex.Id, value); }
		}

		/// <summary>The Word property of the Entity Vocable<br/><br/></summary>
		public virtual System.String Word
		{
			get
			{
				// Same null handling as Id, except that the default comes from TypeDefaultValue
				// for String.
				object valueToReturn = base.GetCurrentFieldValue((int)VocableFieldIndex.Word);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)VocableFieldIndex.Word, value); }
		}

		/// <summary>The Wordclassid property of the Entity Vocable<br/><br/></summary>
		public virtual System.Int32 Wordclassid
		{
			get
			{
				// Same null-to-default handling as Id, because this is a non-nullable Int32.
				object valueToReturn = base.GetCurrentFieldValue((int)VocableFieldIndex.Wordclassid);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set	{ SetNewFieldValue((int)VocableFieldIndex.Wordclassid, value); }
		}

		/// <summary>The Forms property of the Entity Vocable<br/><br/></summary>
		public virtual System.String Forms
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)VocableFieldIndex.Forms);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)VocableFieldIndex.Forms, value); }
		}

		/// <summary>The Cave property of the Entity Vocable<br/><br/></summary>
		public virtual System.String Cave
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)VocableFieldIndex.Cave);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)VocableFieldIndex.Cave, value); }
		}

		/// <summary>The Flectiongroupid property of the Entity Vocable<br/><br/></summary>
		/// <remarks>Is nullable.</remarks>
		public virtual Nullable<System.Int32> Flectiongroupid
		{
			// Casting a null object to Nullable<Int32> gives an empty value, so the nullable
			// fields need no default substitution.
			get { return (Nullable<System.Int32>)base.GetCurrentFieldValue((int)VocableFieldIndex.Flectiongroupid); }
			set	{ SetNewFieldValue((int)VocableFieldIndex.Flectiongroupid, value); }
		}

		/// <summary>The Flectiongroupextid property of the Entity Vocable<br/><br/></summary>
		/// <remarks>Is nullable.</remarks>
		public virtual Nullable<System.Int32> Flectiongroupextid
		{
			get { return (Nullable<System.Int32>)base.GetCurrentFieldValue((int)VocableFieldIndex.Flectiongroupextid); }
			set	{ SetNewFieldValue((int)VocableFieldIndex.Flectiongroupextid, value); }
		}

		/// <summary>The Simplex property of the Entity Vocable<br/><br/></summary>
		public virtual System.String Simplex
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)VocableFieldIndex.Simplex);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)VocableFieldIndex.Simplex, value); }
		}

		/// <summary>The Simplexid property of the Entity Vocable<br/><br/></summary>
		/// <remarks>Is nullable.</remarks>
		public virtual Nullable<System.Int32> Simplexid
		{
			get { return (Nullable<System.Int32>)base.GetCurrentFieldValue((int)VocableFieldIndex.Simplexid); }
			// Whenever the base call reports the value as stored, SetNewFieldValue detaches any
			// loaded base word. Vocable then reads null until it is set again.
			set	{ SetNewFieldValue((int)VocableFieldIndex.Simplexid, value); }
		}

		/// <summary>The Classgroupid property of the Entity Vocable<br/><br/></summary>
		/// <remarks>Is nullable.</remarks>
		public virtual Nullable<System.Int32> Classgroupid
		{
			get { return (Nullable<System.Int32>)base.GetCurrentFieldValue((int)VocableFieldIndex.Classgroupid); }
			set	{ SetNewFieldValue((int)VocableFieldIndex.Classgroupid, value); }
		}

		/// <summary>The Ton property of the Entity Vocable<br/><br/></summary>
		public virtual System.String Ton
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)VocableFieldIndex.Ton);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set	{ SetNewFieldValue((int)VocableFieldIndex.Ton, value); }
		}

		/// <summary>The Grammarinvalid property of the Entity Vocable<br/><br/></summary>
		/// <remarks>Is nullable.</remarks>
		public virtual Nullable<System.Int32> Grammarinvalid
		{
			get { return (Nullable<System.Int32>)base.GetCurrentFieldValue((int)VocableFieldIndex.Grammarinvalid); }
			set	{ SetNewFieldValue((int)VocableFieldIndex.Grammarinvalid, value); }
		}

		/// <summary>The Memobox property of the Entity Vocable<br/><br/></summary>
		[TypeContainedAttribute(typeof(MemoboxEntity))]
		public virtual EntityCollection<MemoboxEntity> Memobox
		{
			get
			{
				// Created on first read, so the property never returns null. The new collection
				// registers this entity as its container, together with the name "Vocable".
				if(_memobox==null)
				{
					_memobox = new EntityCollection<MemoboxEntity>(new MemoboxEntityFactory());
					_memobox.SetContainingEntityInfo(this, "Vocable");
				}
				return _memobox;
			}
		}

		/// <summary>The Vocable_ property of the Entity Vocable<br/><br/></summary>
		[TypeContainedAttribute(typeof(VocableEntity))]
		public virtual EntityCollection<VocableEntity> Vocable_
		{
			get
			{
				// Same lazy pattern as Memobox. The name "Vocable" given here matches the case in
				// SetRelatedEntity that each contained word handles.
				if(_vocable_==null)
				{
					_vocable_ = new EntityCollection<VocableEntity>(new VocableEntityFactory());
					_vocable_.SetContainingEntityInfo(this, "Vocable");
				}
				return _vocable_;
			}
		}
		
		/// <summary>The LessonCollectionViaMemobox type property of the Entity Vocable<br/><br/></summary>
		[TypeContainedAttribute(typeof(LessonEntity))]
		public virtual EntityCollection<LessonEntity> LessonCollectionViaMemobox
		{
			get 
			{
				// Created read-only and, unlike Memobox and Vocable_, not registered with a
				// container.
				if(_lessonCollectionViaMemobox==null)
				{
					_lessonCollectionViaMemobox = new EntityCollection<LessonEntity>(new LessonEntityFactory());
					_lessonCollectionViaMemobox.IsReadOnly=true;
				}
				return _lessonCollectionViaMemobox;
			}
		}

		/// <summary>The UsersCollectionViaMemobox type property of the Entity Vocable<br/><br/></summary>
		[TypeContainedAttribute(typeof(UsersEntity))]
		public virtual EntityCollection<UsersEntity> UsersCollectionViaMemobox
		{
			get 
			{
				if(_usersCollectionViaMemobox==null)
				{
					_usersCollectionViaMemobox = new EntityCollection<UsersEntity>(new UsersEntityFactory());
					_usersCollectionViaMemobox.IsReadOnly=true;
				}
				return _usersCollectionViaMemobox;
			}
		}

		/// <summary>Gets or sets the related VocableEntity, using a many-to-one relation.</summary>
		/// <remarks>This property is not browsable and therefore not suited for databinding</remarks>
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
				// While deserializing, the link is set directly and no call is made into the base
				// word.
				if(this.IsDeserializing)
				{
					SetupSyncVocable(value);
				}
				else
				{
					// Outside deserialization the change is made from the base word's side. A null
					// value asks the current base word to remove this word from its Vocable_ list,
					// and does nothing when there is no current base word. A non-null value calls
					// SetRelatedEntity(this, "Vocable_") on the new base word, which adds this
					// word to that word's Vocable_ collection.
					if(value==null)
					{
						if(_vocable != null)
						{
							_vocable.UnsetRelatedEntity(this, "Vocable_");
						}
					}
					else
					{
						((IEntity2)value).SetRelatedEntity(this, "Vocable_");
					}
				}
			}
		}


		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;}}

		/// <summary> Returns true if this entity is a subtype in its inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType { get { return false;}}

		/// <summary> The EntityType enum value for this entity, when manually setting IsDirty to true</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity; } }

		#endregion
	}
}
