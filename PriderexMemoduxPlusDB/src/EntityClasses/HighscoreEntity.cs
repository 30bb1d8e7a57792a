/*
 * Represents one high-score row as an entity object on top of the LLBLGen Pro EntityBase2 class:
 * name, lesson text, exercise type, date and time, counts of correct, incorrect and unanswered
 * items, and duration. Every public constructor goes through InitClassEmpty, which installs a
 * fields object and a validator and marks the instance as new. The deserialization constructor is
 * the exception and relies on the base class instead. Typed properties read current values out of
 * that fields object and write back through SetNewFieldValue, which signals each change by field
 * name. Custom-property dictionaries are static and shared by all instances, and the entity holds
 * no related-entity members, so its relation hooks do nothing and return empty lists.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Highscore'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class HighscoreEntity : EntityBase2, ISerializable
	{
		#region Class Member Declarations
		/// <summary>
		/// Per-type custom properties, built once by the static constructor and shared by every
		/// instance. A change made through CustomProperties is therefore seen by all of them.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>
		/// Maps each field name to its own custom-property dictionary.
		/// SetupCustomPropertyHashtables adds one empty inner dictionary per field, nine in all.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		#region Static CTor for setting up custom property hashtables.
		static HighscoreEntity()
		{
			// A static constructor runs once, before the first instance is created or any static
			// member is read, so both dictionaries exist before CustomProperties or
			// FieldsCustomProperties can return them.
			SetupCustomPropertyHashtables();
		}
		#endregion

		/// <summary> CTor</summary>
		public HighscoreEntity():base("HighscoreEntity")
		{
			// Uses the default validator and a fresh field set. The instance is flagged IsNew, so
			// the framework treats it as a row not yet stored.
			InitClassEmpty(CreateValidator(), CreateFields());
		}
		
		/// <summary> CTor</summary>
		/// <param name="fields">Fields object. Used for passing a derived Fields object. For internal use only.</param>
		/// <remarks>For internal use only</remarks>
		public HighscoreEntity(IEntityFields2 fields):base("HighscoreEntity")
		{
			// The passed fields object replaces CreateFields. Its layout must match
			// HighscoreFieldIndex, because every property indexes into it by those enum values.
			InitClassEmpty(CreateValidator(), fields);
		}
		
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this HighscoreEntity</param>
		public HighscoreEntity(IValidator validator):base("HighscoreEntity")
		{
			InitClassEmpty(validator, CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="id">Primary key</param>
		public HighscoreEntity(System.Int32 id):base("HighscoreEntity")
		{
			// Fields must be installed before Id is assigned, because the Id setter writes into
			// Fields through SetNewFieldValue. The entity stays marked new: setting Id only fills
			// the key and loads nothing.
			InitClassEmpty(CreateValidator(), CreateFields());
			this.Id = id;
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">Primary key</param>
		/// <param name="validator">The custom validator object for this HighscoreEntity</param>
		public HighscoreEntity(System.Int32 id, IValidator validator):base("HighscoreEntity")
		{
			// Same order as the id-only constructor, with the caller's validator instead of
			// CreateValidator.
			InitClassEmpty(validator, CreateFields());
			this.Id = id;
		}

		/// <summary>Protected ctor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected HighscoreEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Skips InitClassEmpty. The base constructor restores fields and state from info, and
			// FixupDeserialization then adjusts the restored fields using the shared
			// FieldInfoProviderSingleton instance.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}
		
		/// <summary> Sets the value of a new fieldobject for fieldIndex 'fieldIndex'. No checks are performed if the field value is of the correct type for this field.</summary>
		/// <param name="fieldIndex">FieldIndex to set the new field value for</param>
		/// <param name="value">the new value</param>
		/// <returns>true if successful, false otherwise</returns>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			// The base class stores the value. toReturn is false when the base does not accept it,
			// and in that case no post-set action fires.
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			// Only an index that names a HighscoreFieldIndex member gets the post-set action,
			// because the name is read from Fields at that index. Example: the Duration setter
			// passes Duration's index, IsDefined is true, and PostFieldValueSetAction receives
			// that field's name.
			if(toReturn && Enum.IsDefined(typeof(HighscoreFieldIndex), (int)fieldIndex))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)Fields[fieldIndex]).Name);
			}
			return toReturn;
		}
		
		/// <summary> Sets the related entity property to the passed entity instance. If the passed in entity instance is null, the fk fields of this entity (if any) are set to null as well. 
		/// If an attempt is made to reset the active related entity property (without the property value being null), an exception will be thrown. 
		/// Thrown when an attempt is made to reset a currently set NON m:1 relation and no item is currently set, an exception is thrown.</summary>
		/// <param name = "propertyName">Name of the property which the entity has to be set to. Is allowed to be null. If null, the active internal related entity cache member is removed</param>
		/// <param name="entity">Entity instance to set as a related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
		}
		
		/// <summary>Sets the related entity property to the passed entity instance. If the passed in entity instance is null, the fk fields of this entity (if any) are set to null as well. 
		/// Do not use this function directly, use the generated property setters / add methods.</summary>
		/// <param name = "relatedEntity">Entity instance to set as a related entity</param>
		/// <param name = "fieldName">Name of the field mapped onto the relation which sits on the passed entity which has to be updated with the pk value of the passed entity. 
		/// Specify empty string if the field name isn't known / is not necessary. In that case the method will determine the field name itself.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
		}

		/// <summary> 
		/// Unsets the related entity of the specified name. In case of a 1:1 relation, the related entity is removed, but not deleted! Use DAO for deleting.
		/// </summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}

		/// <summary> Gets a list of all directly related (depedent) entities of the specified type for which the matching entities are already in memory. The entity doesn't get
		/// refreshed. Only directly related entities which are mapped onto a relation which sits on this entity's table. </summary>
		/// <returns>A List with entities which depend on this entity (this entity is the principal)</returns>
		public override List<IEntity2> GetDependingRelatedEntities()
		{
			// Returns a new empty list on every call, since this entity keeps no related entities
			// in memory. Callers may change the list without affecting the entity.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary> Gets a list of all directly related (principal) entities of the specified type for which the matching entities are already in memory.</summary>
		/// <returns>A List with all entities this entity depends on (which are the principals of the entity)</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			// Also empty: no principal entities are held by this entity.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all MemberEntityCollections of this entity, which have the same type as this entity. 
		/// </summary>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Empty as well; a fresh list each call.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}


		/// <summary>Gets the data of this entity as a series of name-value pairs, usable for (de)serialization</summary>
		/// <remarks>This function is meant for custom serialization of this entity, and should only be called by an experienced .NET programmer. Manipulating
		/// the seriazable data can lead to violation of the internal consistency rules of nullable fields / concurrency checks. Use with care.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Adds nothing beyond what the base serializes, which is why the deserialization
			// constructor needs only the base call plus the fixup.
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Returns whether the field with the passed in field index is marked as null.
		/// </summary>
		/// <param name="fieldIndex">Index of the field for which the check has to be done.</param>
		/// <returns>true if the field is null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(HighscoreFieldIndex fieldIndex)
		{
			// Reads the null flag kept on the field object itself, rather than going through the
			// base current-value check used by TestCurrentFieldValueForNull.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>
		/// Checks whether the current value of the field of the passed in fieldIndex is null or that the field is null. 
		/// An enum is passed to make the code a bit more readable.
		/// </summary>
		/// <param name="fieldIndex">FieldIndex of the field to check.</param>
		/// <returns>true if the field value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(HighscoreFieldIndex fieldIndex)
		{
			// Use this to tell a stored null from a real value, because the typed property getters
			// turn null into a type default.
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		#region Custom Entity code

		/// <summary>Creates the Fields object for this type.</summary>
		protected virtual IEntityFields2 CreateFields()
		{
			// Virtual and called from the constructors, so an override in a derived class runs
			// before that class's own constructor body.
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.HighscoreEntity);
		}

		/// <summary>Creates a new IEntityFactory2 object for this type.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The framework uses this factory when it needs to create further Highscore instances.
			return new HighscoreEntityFactory();
		}
		

		/// <summary>Adds the internal relations of the inheritance hierarchy to the context, used for recursive deletes.</summary>
		protected override void AddInternalsToContext()
		{
		}

		/// <summary>Initializes the class members.</summary>
		protected virtual void InitClassMembers()
		{
		}
				
			
		private static void SetupCustomPropertyHashtables()
		{
			// Both dictionaries are created fresh here; the static constructor is the only caller.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			// Each field gets its own new inner dictionary, so editing one field's custom
			// properties never touches another's. Dictionary.Add throws on a duplicate key, so
			// each name added here must be distinct.
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Lessonstring", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Exercisetype", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Datetime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Correctanswers", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Incorrectanswers", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Notanswered", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Duration", fieldHashtable);
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this HighscoreEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// OnInitializing and OnInitialized bracket the setup, so hooks see the entity both
			// before and after its fields, new state and validator are set.
			OnInitializing();
			this.InitClassMembers();
			// Every property getter and setter reads or writes this object, so it must be assigned
			// before any setter runs.
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;

			OnInitialized();
		}

		#endregion

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static HighscoreRelations Relations
		{
			// Creates a new relations object on every read rather than caching one.
			get { return new HighscoreRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public virtual Dictionary<string, string> CustomPropertiesOfType
		{
			// Instance route to the static dictionary. It returns the same shared object, not a
			// copy.
			get { return CustomProperties; }
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			// Also returns the shared static dictionary itself.
			get { return FieldsCustomProperties; }
		}

		/// <summary> The Id property of the Entity Highscore</summary>
		public virtual System.Int32 Id
		{
			get
			{
				// GetCurrentFieldValue can yield null, for example when the column is NULL. That
				// case is replaced by TypeDefaultValue's Int32 default, because unboxing null to
				// Int32 in the cast below would throw.
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Id);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			// Routed through SetNewFieldValue so the post-set action fires with the field name.
			set { SetNewFieldValue((int)HighscoreFieldIndex.Id, value); }
		}

		/// <summary> The Name property of the Entity Highscore</summary>
		public virtual System.String Name
		{
			get
			{
				// A null Name reads as TypeDefaultValue's String default. Check
				// TestCurrentFieldValueForNull(HighscoreFieldIndex.Name) when a real null matters.
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Name);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Name, value); }
		}

		/// <summary> The Lessonstring property of the Entity Highscore</summary>
		public virtual System.String Lessonstring
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Lessonstring);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Lessonstring, value); }
		}

		/// <summary> The Exercisetype property of the Entity Highscore</summary>
		public virtual System.Int32 Exercisetype
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Exercisetype);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Exercisetype, value); }
		}

		/// <summary> The Datetime property of the Entity Highscore</summary>
		public virtual System.DateTime Datetime
		{
			get
			{
				// A null Datetime becomes the DateTime default, so an unset date can only be told
				// apart from that default with TestCurrentFieldValueForNull.
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Datetime);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.DateTime));
				}
				return (System.DateTime)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Datetime, value); }
		}

		/// <summary> The Correctanswers property of the Entity Highscore</summary>
		public virtual System.Int32 Correctanswers
		{
			get
			{
				// If Correctanswers is NULL in the row, this returns the Int32 default and
				// TestCurrentFieldValueForNull(HighscoreFieldIndex.Correctanswers) returns true. A
				// stored count such as 14 reads back as 14.
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Correctanswers);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Correctanswers, value); }
		}

		/// <summary> The Incorrectanswers property of the Entity Highscore</summary>
		public virtual System.Int32 Incorrectanswers
		{
			get
			{
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Incorrectanswers);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Incorrectanswers, value); }
		}

		/// <summary> The Notanswered property of the Entity Highscore</summary>
		public virtual System.Int32 Notanswered
		{
			get
			{
				// Same null fallback for the unanswered count. A NULL and a stored default read
				// back the same here.
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Notanswered);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Notanswered, value); }
		}

		/// <summary> The Duration property of the Entity Highscore</summary>
		public virtual System.Int32 Duration
		{
			get
			{
				// Duration follows the same rule: null becomes TypeDefaultValue's Int32 default
				// before the cast.
				object valueToReturn = base.GetCurrentFieldValue((int)HighscoreFieldIndex.Duration);
				if(valueToReturn == null)
				{
					valueToReturn = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)valueToReturn;
			}
			set { SetNewFieldValue((int)HighscoreFieldIndex.Duration, value); }
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// Reports that this entity belongs to no inheritance hierarchy.
			get { return InheritanceHierarchyType.None; }
		}

		/// <summary> Gets whether this entity is a subtype. </summary>
		protected override bool LLBLGenProIsSubType
		{
			// Consistent with the line above: with no hierarchy, the entity cannot be a subtype.
			get { return false; }
		}

		/// <summary>Returns the entity type value of this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return 1; }
		}
		#endregion
		
		#region Included code

		#endregion
	}
}
