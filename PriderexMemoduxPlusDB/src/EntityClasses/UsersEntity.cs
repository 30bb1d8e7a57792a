/*
 * Maps one row of a Users table (its login, password and integer settings fields) onto an LLBLGen
 * Pro adapter entity, and exposes the user's related Selectedlesson and Memobox rows as
 * one-to-many collections. It also exposes Lesson and Vocable rows, reached through those two link
 * tables, as read-only many-to-many views. Every constructor runs InitClassEmpty, which resets the
 * five collection fields to null; each collection is then created lazily by its property getter.
 * The framework fills the collections through SetRelatedEntity and SetRelatedEntityProperty,
 * builds fetch filters with the GetRelationInfo methods and builds prefetch paths with the static
 * PrefetchPath properties. GetObjectData and the protected constructor carry the collections
 * through binary serialization, and their key names must stay identical.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Users'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class UsersEntity : EntityBase2, ISerializable
	{
		/// <summary>
		/// Child Selectedlesson rows of this user. The field stays null until the Selectedlesson
		/// getter first creates it, and it is serialized only when it holds at least one item.
		/// </summary>
		private EntityCollection<SelectedlessonEntity> _selectedlesson;
		/// <summary>
		/// Child Memobox rows of this user. The field is lazily created by the Memobox getter, and
		/// the same null and empty rules as _selectedlesson apply.
		/// </summary>
		private EntityCollection<MemoboxEntity> _memobox;
		/// <summary>
		/// Lessons reached through Memobox. The getter creates this collection read-only, and only
		/// SetRelatedEntityProperty lifts that flag, briefly, to add fetched items.
		/// </summary>
		private EntityCollection<LessonEntity> _lessonCollectionViaMemobox;
		/// <summary>
		/// Lessons reached through Selectedlesson. The collection is read-only like
		/// _lessonCollectionViaMemobox, and it is filled the same way.
		/// </summary>
		private EntityCollection<LessonEntity> _lessonCollectionViaSelectedlesson;
		/// <summary>
		/// Vocables reached through Memobox. The collection is read-only and is only filled by
		/// SetRelatedEntityProperty during a fetch.
		/// </summary>
		private EntityCollection<VocableEntity> _vocableCollectionViaMemobox;
		/// <summary>
		/// The static dictionaries are shared by every UsersEntity instance. The static constructor
		/// assigns them once, so the CustomProperties properties never return null.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static UsersEntity()
		{
			// This runs once, before any instance or static member is used, so both dictionaries
			// exist before any getter can read them.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public UsersEntity():base("UsersEntity")
		{
			// Passes a fresh validator and a fresh fields object, so the entity starts as a new,
			// empty row.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public UsersEntity(IEntityFields2 fields):base("UsersEntity")
		{
			// The caller supplies the fields object, for example one already filled by a fetch. A
			// validator is still created here.
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this UsersEntity</param>
		public UsersEntity(IValidator validator):base("UsersEntity")
		{
			// The caller's validator replaces the one CreateValidator would produce. The fields
			// are still created fresh.
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Users which data should be fetched into this Users object</param>
		public UsersEntity(System.Int32 id):base("UsersEntity")
		{
			// Initialization must come first, because setting Id before Fields exists would have
			// no field object to write into.
			InitClassEmpty(CreateValidator(), CreateFields());
			// This goes through SetNewFieldValue, so the Id field is marked changed.
			// InitClassEmpty has already set IsNew to true, and this line does not reset it.
			this.Id = id;
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for Users which data should be fetched into this Users object</param>
		/// <param name="validator">The custom validator object for this UsersEntity</param>
		public UsersEntity(System.Int32 id, IValidator validator):base("UsersEntity")
		{
			// Same order as the id-only constructor: the fields must exist before the key is
			// assigned.
			InitClassEmpty(validator, CreateFields());
			this.Id = id;
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected UsersEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// These values are read here and not in the base so that a manual constructor has the chance to do his job after the base constructor is called
			// (so a set Fields are already in place, see constructor above).
			_selectedlesson = (EntityCollection<SelectedlessonEntity>)info.GetValue("_selectedlesson", typeof(EntityCollection<SelectedlessonEntity>));
			// Each key read here must match a key written in GetObjectData. GetObjectData writes
			// null for an empty collection, so these fields may come back null, and the lazy
			// getters then recreate them.
			_memobox = (EntityCollection<MemoboxEntity>)info.GetValue("_memobox", typeof(EntityCollection<MemoboxEntity>));
			_lessonCollectionViaMemobox = (EntityCollection<LessonEntity>)info.GetValue("_lessonCollectionViaMemobox", typeof(EntityCollection<LessonEntity>));
			_lessonCollectionViaSelectedlesson = (EntityCollection<LessonEntity>)info.GetValue("_lessonCollectionViaSelectedlesson", typeof(EntityCollection<LessonEntity>));
			_vocableCollectionViaMemobox = (EntityCollection<VocableEntity>)info.GetValue("_vocableCollectionViaMemobox", typeof(EntityCollection<VocableEntity>));
			
			// This runs after the collections are restored, so the base class can attach field
			// metadata from the provider singleton to the deserialized fields.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Sets the value of the field with the index passed in to the value passed in. Returns true if the new value is different from the previous value, false otherwise.</summary>
		/// <param name="fieldIndex">Index of field to set value for</param>
		/// <param name="value">Value to set</param>
		/// <returns>True if new value is different from previous value, false otherwise.</returns>
		/// <remarks>Used by generated code.</remarks>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// The base overload is called with an extra false argument. It reports whether the
			// stored value actually changed; assigning an equal value returns false.
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			// PostFieldValueSetAction runs only when the value changed and the index is a defined
			// UsersFieldIndex value. An index with no matching enum member changes the field, if
			// it differs, without that follow-up call.
			if(toReturn && (Enum.IsDefined(typeof(UsersFieldIndex), (int)fieldIndex)))
			{
				// The field's name, not its index, is handed on, so handlers can switch on names
				// such as "Volume".
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}
		
		/// <summary>Sets the value of a related entity property. </summary>
		/// <param name="propertyName">Name of the entity property which had a value set</param>
		/// <param name="entity">Entity which is related to this entity</param>
		/// <remarks>Used by generated code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			// The framework calls this with the property name of a prefetch path while fetching.
			// An unknown name falls into the default case and the entity is silently dropped.
			switch(propertyName)
			{
				case "Selectedlesson":
					// The entity is added through the lazy getter, so the collection is created
					// here if it did not exist yet.
					this.Selectedlesson.Add((SelectedlessonEntity)entity);
					break;
				case "Memobox":
					this.Memobox.Add((MemoboxEntity)entity);
					break;
				case "LessonCollectionViaMemobox":
					// The many-to-many views are created read-only. The flag is lifted only for
					// the single Add and restored at once, so callers can never add to these views
					// themselves.
					this.LessonCollectionViaMemobox.IsReadOnly = false;
					this.LessonCollectionViaMemobox.Add((LessonEntity)entity);
					this.LessonCollectionViaMemobox.IsReadOnly = true;
					break;
				case "LessonCollectionViaSelectedlesson":
					this.LessonCollectionViaSelectedlesson.IsReadOnly = false;
					this.LessonCollectionViaSelectedlesson.Add((LessonEntity)entity);
					this.LessonCollectionViaSelectedlesson.IsReadOnly = true;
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
		
		/// <summary>Sets the internal parameter related to the fieldname passed to the related entity passed in.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of field mapped onto the related entity's property to set the related entity to.</param>
		/// <remarks>Used by generated code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			// Only the two one-to-many collections are handled here. The many-to-many names fall
			// to the default case and are ignored, because those views are filled only by
			// SetRelatedEntityProperty.
			switch(fieldName)
			{
				case "Selectedlesson":
					this.Selectedlesson.Add((SelectedlessonEntity)relatedEntity);
					// The entity is added first, so the OnRelatedEntitySet hook sees it already in
					// the collection.
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
				case "Memobox":
					this.Memobox.Add((MemoboxEntity)relatedEntity);
					OnRelatedEntitySet(relatedEntity, fieldName);
					break;
 				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity internally of the type of the fieldname passed in. </summary>
		/// <param name="relatedEntity">Entity to unset as related entity</param>
		/// <param name="fieldName">Fieldname which identifies the entity to unset, mapped onto the property name of the related entity.</param>
		/// <param name="signalRelatedEntityManyToOne">if true, the related entity will mark itself on update / delete to update its counter part, otherwise it won't (remove from collection)</param>
		/// <remarks>Used by generated code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// This mirrors SetRelatedEntity: only Selectedlesson and Memobox can be unset, and any
			// other field name does nothing.
			switch(fieldName)
			{
				case "Selectedlesson":
					// The base helper removes the entity from the collection. The signal flag is
					// passed through unchanged to control whether the related entity marks itself
					// for the matching update or delete.
					base.PerformRelatedEntityRemoval(this.Selectedlesson, relatedEntity, signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				case "Memobox":
					base.PerformRelatedEntityRemoval(this.Memobox, relatedEntity, signalRelatedEntityManyToOne);
					OnRelatedEntityUnset(relatedEntity, fieldName);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all the EntityReferences it references for 1:1 or M:1. It also checks if these entities have to be saved prior to saving this entity,
		/// for example in deep save scenario's. If there are no more entities to check for, the method will return an empty list.</summary>
		/// <returns>a list with all the cached referenced entities which have to be saved before this entity is saved (for FK setup)</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Always returns a new, empty list, so a recursive save never queues any referenced
			// entity to be saved before this one.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all the entities which depend on this entity. If there are no such entities, the method will return an empty list.</summary>
		/// <returns>a list with all the cached related entities which have to be saved after this entity is saved</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// Also always returns a new, empty list.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all the EntityCollections it has a m:n relation with.</summary>
		/// <returns>a list with all the cached related collections which have a m:n relation with this entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Reading Selectedlesson and Memobox goes through their lazy getters, so calling this
			// method creates both collections if they did not exist. The three read-only views are
			// never returned from here.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.Selectedlesson);
			toReturn.Add(this.Memobox);
			return toReturn;
		}

		/// <summary>Implementation of the GetObjectData function which is part of the ISerializable interface.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		/// <remarks>It's a piece of generated code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An empty collection is written as null, the same as a missing one. After
			// deserialization the field is null, and the next getter call builds a fresh
			// collection. For example, a user with 0 Memobox rows round-trips with _memobox equal
			// to null.
			info.AddValue("_selectedlesson", ((_selectedlesson!=null) && (_selectedlesson.Count>0) ? _selectedlesson : null));
			info.AddValue("_memobox", ((_memobox!=null) && (_memobox.Count>0) ? _memobox : null));
			info.AddValue("_lessonCollectionViaMemobox", ((_lessonCollectionViaMemobox!=null) && (_lessonCollectionViaMemobox.Count>0) ? _lessonCollectionViaMemobox : null));
			info.AddValue("_lessonCollectionViaSelectedlesson", ((_lessonCollectionViaSelectedlesson!=null) && (_lessonCollectionViaSelectedlesson.Count>0) ? _lessonCollectionViaSelectedlesson : null));
			info.AddValue("_vocableCollectionViaMemobox", ((_vocableCollectionViaMemobox!=null) && (_vocableCollectionViaMemobox.Count>0) ? _vocableCollectionViaMemobox : null));
			
			// The collection entries are added before the base class writes the entity's own field
			// data into the same SerializationInfo.
			base.GetObjectData(info, context);
		}
		

		/// <summary>Constructs a filter (predicate expression) for the unique constraint defined on the field Name.</summary>
		/// <returns>predicate expression which filters on the unique constraint</returns>
		public IPredicateExpression ConstructFilterForUCName()
		{
			// The filter targets the unique constraint on Name. It reuses this entity's own Name
			// field object instead of creating a new field, so the comparison is tied to the value
			// this entity currently holds.
			IPredicateExpression filter = new PredicateExpression();
			// No persistence info is given (null), and the field is cast from UsersFieldIndex.Name
			// to pick its slot in Fields.
			filter.Add(new FieldCompareValuePredicate(Fields[(int)UsersFieldIndex.Name], null, ComparisonOperator.Equal));
			return filter;
		}

		/// <summary>Determines whether the field with the fieldindex specified has NULL as the stored value inside the datacontainer. This can have three reasons: 1) the field wasn't set with a value so it's NULL by default. 2) the field was NULL inside the query/resultset we fetched. 3) the field was explicitly set to NULL by the developer.</summary>
		/// <param name="fieldIndex">Fieldindex.</param>
		/// <returns>true if the value is NULL, false otherwise.</returns>
		/// <remarks>It should not be used to check for new entities if a field has its default value. Use IsNew + IsFieldChanged()</remarks>
		public bool TestOriginalFieldValueForNull(Priderex.MemoduxPlus.DB.UsersFieldIndex fieldIndex)
		{
			// This reads the IsNull flag of the stored field. That flag reflects the original,
			// fetched or default state, not a value set later.
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Determines whether the field with the fieldindex specified is NULL as the new value to save OR if the field isn't changed and the original value is NULL. Use this routine when checking whether a skipped field has to be set in a query (for new entities), to set the value to NULL or to its default value.</summary>
		/// <param name="fieldIndex">Fieldindex.</param>
		/// <returns>true if the value is NULL, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(Priderex.MemoduxPlus.DB.UsersFieldIndex fieldIndex)
		{
			// Unlike the original-value test, a changed field here is judged by its new value. An
			// unchanged field falls back to its original null state.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Creates and returns a new PredicateExpression which filters on related entities. This method filters on related entities through a RelationPredicateBucket using RelationType.Selectedlesson</summary>
		/// <returns>Ready to use IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoSelectedlesson()
		{
			// The filter matches child rows whose Userid equals this entity's current Id. For
			// example, with Id 7 it selects the Selectedlesson rows where Userid = 7. No relations
			// are added, because the foreign key sits on the child table.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(SelectedlessonFieldIndex.Userid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates and returns a new PredicateExpression which filters on related entities. This method filters on related entities through a RelationPredicateBucket using RelationType.Memobox</summary>
		/// <returns>Ready to use IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoMemobox()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// The same pattern applies to Memobox: the child's Userid is compared with this.Id,
			// and no join is needed.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(MemoboxFieldIndex.Userid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates and returns a new PredicateExpression which filters on related entities. This method filters on related entities through a RelationPredicateBucket using RelationType.LessonCollectionViaMemobox</summary>
		/// <returns>Ready to use IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoLessonCollectionViaMemobox()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The joins run from Users, aliased "__UsersEntity__", to Memobox, aliased "Memobox_".
			// The next relation continues from "Memobox_" to Lesson with an empty alias, so the
			// target Lesson rows are addressed without an alias.
			bucket.Relations.Add(UsersEntity.Relations.MemoboxEntityUsingUserid, "__UsersEntity__", "Memobox_", JoinHint.None);
			bucket.Relations.Add(MemoboxEntity.Relations.LessonEntityUsingLessonid, "Memobox_", string.Empty, JoinHint.None);

			// The filter applies to the Users side of the join chain, so only lessons linked to
			// this user's memobox rows qualify.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(UsersFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates and returns a new PredicateExpression which filters on related entities. This method filters on related entities through a RelationPredicateBucket using RelationType.LessonCollectionViaSelectedlesson</summary>
		/// <returns>Ready to use IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoLessonCollectionViaSelectedlesson()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// This is the same two-step join as the Memobox lesson filter, but through the
			// Selectedlesson link table aliased "Selectedlesson_".
			bucket.Relations.Add(UsersEntity.Relations.SelectedlessonEntityUsingUserid, "__UsersEntity__", "Selectedlesson_", JoinHint.None);
			bucket.Relations.Add(SelectedlessonEntity.Relations.LessonEntityUsingLessonid, "Selectedlesson_", string.Empty, JoinHint.None);

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(UsersFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates and returns a new PredicateExpression which filters on related entities. This method filters on related entities through a RelationPredicateBucket using RelationType.VocableCollectionViaMemobox</summary>
		/// <returns>Ready to use IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoVocableCollectionViaMemobox()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The join goes through Memobox as in GetRelationInfoLessonCollectionViaMemobox, but
			// the second step ends at Vocable through Memobox's Vocableid.
			bucket.Relations.Add(UsersEntity.Relations.MemoboxEntityUsingUserid, "__UsersEntity__", "Memobox_", JoinHint.None);
			bucket.Relations.Add(MemoboxEntity.Relations.VocableEntityUsingVocableid, "Memobox_", string.Empty, JoinHint.None);

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(UsersFieldIndex.Id), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			// The shape of the fields comes from the factory entry for EntityType.UsersEntity, so
			// every constructor that does not receive fields gets the same set.
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.UsersEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The framework uses this factory to create further UsersEntity instances, for example
			// in collections or during fetches.
			return new UsersEntityFactory();
		}
		
		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// The context is pushed only into collections that already exist. A collection created
			// later by its getter is not touched by this call.
			if(_selectedlesson!=null)
			{
				_selectedlesson.ActiveContext = base.ActiveContext;
			}
			if(_memobox!=null)
			{
				_memobox.ActiveContext = base.ActiveContext;
			}
			if(_lessonCollectionViaMemobox!=null)
			{
				_lessonCollectionViaMemobox.ActiveContext = base.ActiveContext;
			}
			if(_lessonCollectionViaSelectedlesson!=null)
			{
				_lessonCollectionViaSelectedlesson.ActiveContext = base.ActiveContext;
			}
			if(_vocableCollectionViaMemobox!=null)
			{
				_vocableCollectionViaMemobox.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties which returns an EntityCollection instance.</summary>
		protected virtual void InitClassMembers()
		{
			// All five fields are reset so the getters rebuild them on demand. Every constructor
			// passes through here by way of InitClassEmpty.
			_selectedlesson = null;
			_memobox = null;
			_lessonCollectionViaMemobox = null;
			_lessonCollectionViaSelectedlesson = null;
			_vocableCollectionViaMemobox = null;
		}

		/// <summary>This function sets up the custom property hashtables. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// The entity-level dictionary stays empty, because nothing is ever added to it.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			// Each field name gets its own empty dictionary, nine in all. Adding a field to the
			// entity needs a matching entry here, or FieldsCustomProperties will have no key for
			// it.
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Passwd", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Articulation", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Talk", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sound", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Volume", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Translationdirection", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Scholagrammarshortcut", fieldHashtable);
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this UsersEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// The order matters: the hook runs first, then the collections are reset and the
			// fields attached. IsNew and the validator are set before the closing hook, so
			// OnInitialized sees a fully prepared new entity.
			OnInitializing();

			InitClassMembers();
			this.Fields = fields;
			this.IsNew = true;

			this.Validator = validator;

			OnInitialized();
		}


		#region Class Property Declarations

		/// <summary>Returns the UsersRelations object which holds all relations of this entity.</summary>
		public static UsersRelations Relations
		{
			// A new UsersRelations object is built on every access, not cached.
			get { return new UsersRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'Selectedlesson' </summary>
		public static IPrefetchPathElement2 PrefetchPathSelectedlesson
		{
			// Each access builds a new path element with an empty Selectedlesson collection. It
			// uses the one-to-many relation on Userid and the property name "Selectedlesson" that
			// SetRelatedEntityProperty matches when the fetched rows are merged.
			get { return new PrefetchPathElement2(new EntityCollection<SelectedlessonEntity>(new SelectedlessonEntityFactory()), UsersEntity.Relations.SelectedlessonEntityUsingUserid, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, (int)Priderex.MemoduxPlus.DB.EntityType.SelectedlessonEntity, 0, null, null, null, null, "Selectedlesson", RelationType.OneToMany);}
		}
		
		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'Memobox' </summary>
		public static IPrefetchPathElement2 PrefetchPathMemobox
		{
			get { return new PrefetchPathElement2(new EntityCollection<MemoboxEntity>(new MemoboxEntityFactory()), UsersEntity.Relations.MemoboxEntityUsingUserid, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, (int)Priderex.MemoduxPlus.DB.EntityType.MemoboxEntity, 0, null, null, null, null, "Memobox", RelationType.OneToMany);}
		}
		
		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'Lesson' which are related to this entity via a relation of type 'LessonCollectionViaMemobox' </summary>
		public static IPrefetchPathElement2 PrefetchPathLessonCollectionViaMemobox
		{
			get
			{
				// The relation collection describes the full join Users → Memobox → Lesson, with
				// the same aliases as GetRelationInfoLessonCollectionViaMemobox.
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = UsersEntity.Relations.MemoboxEntityUsingUserid;
				// The intermediate relation's end entity is aliased "Memobox_" so it lines up with
				// the alias used in the join collection below.
				intermediateRelation.SetAliases(string.Empty, "Memobox_");
				relations.Add(UsersEntity.Relations.MemoboxEntityUsingUserid, "__UsersEntity__", "Memobox_", JoinHint.None);
				relations.Add(MemoboxEntity.Relations.LessonEntityUsingLessonid, "Memobox_", string.Empty, JoinHint.None);
				// The element is marked ManyToMany and named "LessonCollectionViaMemobox". That
				// name routes fetched lessons into the read-only view through
				// SetRelatedEntityProperty.
				return new PrefetchPathElement2(new EntityCollection<LessonEntity>(new LessonEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, 0, null, null, relations, null, "LessonCollectionViaMemobox", RelationType.ManyToMany);
			}
		}

		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'Lesson' which are related to this entity via a relation of type 'LessonCollectionViaSelectedlesson' </summary>
		public static IPrefetchPathElement2 PrefetchPathLessonCollectionViaSelectedlesson
		{
			get
			{
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = UsersEntity.Relations.SelectedlessonEntityUsingUserid;
				// This mirrors the Memobox path. The intermediate relation runs through
				// Selectedlesson, aliased "Selectedlesson_".
				intermediateRelation.SetAliases(string.Empty, "Selectedlesson_");
				relations.Add(UsersEntity.Relations.SelectedlessonEntityUsingUserid, "__UsersEntity__", "Selectedlesson_", JoinHint.None);
				relations.Add(SelectedlessonEntity.Relations.LessonEntityUsingLessonid, "Selectedlesson_", string.Empty, JoinHint.None);
				return new PrefetchPathElement2(new EntityCollection<LessonEntity>(new LessonEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, (int)Priderex.MemoduxPlus.DB.EntityType.LessonEntity, 0, null, null, relations, null, "LessonCollectionViaSelectedlesson", RelationType.ManyToMany);
			}
		}

		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'Vocable' which are related to this entity via a relation of type 'VocableCollectionViaMemobox' </summary>
		public static IPrefetchPathElement2 PrefetchPathVocableCollectionViaMemobox
		{
			get
			{
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = UsersEntity.Relations.MemoboxEntityUsingUserid;
				// The intermediate relation is the same as in the Memobox lesson path. Only the
				// final join, to Vocable, differs.
				intermediateRelation.SetAliases(string.Empty, "Memobox_");
				relations.Add(UsersEntity.Relations.MemoboxEntityUsingUserid, "__UsersEntity__", "Memobox_", JoinHint.None);
				relations.Add(MemoboxEntity.Relations.VocableEntityUsingVocableid, "Memobox_", string.Empty, JoinHint.None);
				return new PrefetchPathElement2(new EntityCollection<VocableEntity>(new VocableEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity, (int)Priderex.MemoduxPlus.DB.EntityType.VocableEntity, 0, null, null, relations, null, "VocableCollectionViaMemobox", RelationType.ManyToMany);
			}
		}


		/// <summary>Gets the custom properties for this entity type</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<string, string> CustomPropertiesOfType
		{
			// This instance property forwards to the static dictionary, so all instances return
			// the same object.
			get { return UsersEntity.CustomProperties; }
		}

		/// <summary>The custom properties per field for this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets the custom properties hashtable per field for this entity type</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			// This also forwards to the shared static dictionary, so a change made through one
			// instance is seen by all.
			get { return UsersEntity.FieldsCustomProperties; }
		}


		/// <summary>The Id property of the Entity Users<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				// A field whose current value is null yields TypeDefaultValue's default for Int32
				// instead, so the cast below never fails on a NULL column. The other integer
				// properties follow the same pattern.
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			// The setter goes through SetNewFieldValue, so assigning the value Id already holds
			// returns false and skips PostFieldValueSetAction.
			set	{ SetNewFieldValue((int)UsersFieldIndex.Id, value); }
		}

		/// <summary>The Name property of the Entity Users<br/><br/></summary>
		public virtual System.String Name
		{
			get
			{
				// A null Name is replaced by TypeDefaultValue's String default before the cast.
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Name);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			// Assigning a new Name changes the value that ConstructFilterForUCName compares
			// against, because that filter reuses this field object.
			set	{ SetNewFieldValue((int)UsersFieldIndex.Name, value); }
		}

		/// <summary>The Passwd property of the Entity Users<br/><br/></summary>
		public virtual System.String Passwd
		{
			get
			{
				// This getter uses the same null-to-default handling as Name.
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Passwd);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set	{ SetNewFieldValue((int)UsersFieldIndex.Passwd, value); }
		}

		/// <summary>The Articulation property of the Entity Users<br/><br/></summary>
		public virtual System.Int32 Articulation
		{
			get
			{
				// All settings properties read an Int32 slot, and each falls back to the type
				// default when the slot holds null.
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Articulation);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			// Each setter passes its enum index, so the Enum.IsDefined check in SetNewFieldValue
			// always passes for these properties.
			set	{ SetNewFieldValue((int)UsersFieldIndex.Articulation, value); }
		}

		/// <summary>The Talk property of the Entity Users<br/><br/></summary>
		public virtual System.Int32 Talk
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Talk);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)UsersFieldIndex.Talk, value); }
		}

		/// <summary>The Sound property of the Entity Users<br/><br/></summary>
		public virtual System.Int32 Sound
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Sound);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)UsersFieldIndex.Sound, value); }
		}

		/// <summary>The Volume property of the Entity Users<br/><br/></summary>
		public virtual System.Int32 Volume
		{
			get
			{
				// Volume is stored as a plain Int32, and nothing in this class limits its range.
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Volume);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)UsersFieldIndex.Volume, value); }
		}

		/// <summary>The Translationdirection property of the Entity Users<br/><br/></summary>
		public virtual System.Int32 Translationdirection
		{
			get
			{
				// The direction is stored as an Int32 code, with the same null-to-default handling
				// as the other settings.
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Translationdirection);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)UsersFieldIndex.Translationdirection, value); }
		}

		/// <summary>The Scholagrammarshortcut property of the Entity Users<br/><br/></summary>
		public virtual System.Int32 Scholagrammarshortcut
		{
			get
			{
				// This getter follows the same null-to-default pattern as the other integer
				// properties.
				object value = base.GetCurrentFieldValue((int)UsersFieldIndex.Scholagrammarshortcut);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)UsersFieldIndex.Scholagrammarshortcut, value); }
		}

		/// <summary>Gets / sets related entity of type 'SelectedlessonEntity' which has to be handled as a collection</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(SelectedlessonEntity))]
		public virtual EntityCollection<SelectedlessonEntity> Selectedlesson
		{
			get
			{
				// The collection is created on first read, so this getter never returns null.
				if(_selectedlesson==null)
				{
					_selectedlesson = new EntityCollection<SelectedlessonEntity>(new SelectedlessonEntityFactory());
					// The containing entity info ties the collection to this user under the name
					// "Users", so rows added to it are linked back to this entity.
					_selectedlesson.SetContainingEntityInfo(this, "Users");
				}
				return _selectedlesson;
			}
		}

		/// <summary>Gets / sets related entity of type 'MemoboxEntity' which has to be handled as a collection</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(MemoboxEntity))]
		public virtual EntityCollection<MemoboxEntity> Memobox
		{
			get
			{
				if(_memobox==null)
				{
					// This is created the same way as Selectedlesson, with this user registered as
					// the containing "Users" entity.
					_memobox = new EntityCollection<MemoboxEntity>(new MemoboxEntityFactory());
					_memobox.SetContainingEntityInfo(this, "Users");
				}
				if(LazyLoadDue("Memobox", false)) { FetchRelatedEntities(_memobox, GetRelationInfoMemobox()); }
				return _memobox;
			}
		}

		/// <summary>Gets / sets related entity of type 'LessonEntity' which has to be handled as a collection</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(LessonEntity))]
		public virtual EntityCollection<LessonEntity> LessonCollectionViaMemobox
		{
			get
			{
				if(_lessonCollectionViaMemobox==null)
				{
					_lessonCollectionViaMemobox = new EntityCollection<LessonEntity>(new LessonEntityFactory());
					// Unlike the one-to-many collections, this view gets no containing entity info
					// and is locked read-only as soon as it is created.
					_lessonCollectionViaMemobox.IsReadOnly = true;
				}
				return _lessonCollectionViaMemobox;
			}
		}
		/// <summary>Gets / sets related entity of type 'LessonEntity' which has to be handled as a collection</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(LessonEntity))]
		public virtual EntityCollection<LessonEntity> LessonCollectionViaSelectedlesson
		{
			get
			{
				if(_lessonCollectionViaSelectedlesson==null)
				{
					_lessonCollectionViaSelectedlesson = new EntityCollection<LessonEntity>(new LessonEntityFactory());
					// This view is read-only from creation. Only SetRelatedEntityProperty briefly
					// clears the flag.
					_lessonCollectionViaSelectedlesson.IsReadOnly = true;
				}
				if(LazyLoadDue("LessonCollectionViaSelectedlesson", false)) { FetchRelatedEntities(_lessonCollectionViaSelectedlesson, GetRelationInfoLessonCollectionViaSelectedlesson()); }
				return _lessonCollectionViaSelectedlesson;
			}
		}
		/// <summary>Gets / sets related entity of type 'VocableEntity' which has to be handled as a collection</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(VocableEntity))]
		public virtual EntityCollection<VocableEntity> VocableCollectionViaMemobox
		{
			get
			{
				if(_vocableCollectionViaMemobox==null)
				{
					_vocableCollectionViaMemobox = new EntityCollection<VocableEntity>(new VocableEntityFactory());
					// This view follows the same read-only rule as the two lesson views.
					_vocableCollectionViaMemobox.IsReadOnly = true;
				}
				return _vocableCollectionViaMemobox;
			}
		}



		/// <summary>Gets the inheritance hierarchy type, which indicates the role this entity has in an inheritance hierarchy, if any defined on this entity's schema.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// None means UsersEntity takes no part in any inheritance hierarchy.
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Gets a value indicating if the entity is a subtype in an inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{
			// This stays false, consistent with the None hierarchy type above.
			get { return false;}
		}

		/// <summary>Gets/sets the value of the LLBLGenProEntityName property of the base class.</summary>
		/// <remarks>Is used in the Dataaccessadapter's FetchNewEntity() method to determine the entity type to produce.</remarks>
 		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{
			// The value is the same EntityType.UsersEntity code used by CreateFields and the
			// prefetch paths.
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.UsersEntity; }
		}
		#endregion
		
	}
}
