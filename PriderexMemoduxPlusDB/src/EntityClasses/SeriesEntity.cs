/*
 * Adapter entity for one row of the SERIES table (a course series: title, code and two integer
 * flags), written in the generated style of the other entity classes because the first commit
 * names it (BookEntity, SeriesEntityFactory) but lacks the file. It exposes the series' books as
 * the one-to-many collection Book (filled through SetRelatedEntity when a BookEntity's Series is
 * set, or by the prefetch path PrefetchPathBook) and, as LLBLGen generates for the Book
 * self-relation, the read-only many-to-many view BookCollectionViaBook (books that follow a book
 * of this series), which only its prefetch path PrefetchPathBookCollectionViaBook fills.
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
	/// Entity class which represents the entity 'Series'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class SeriesEntity : EntityBase2, ISerializable
	{
		#region Class Member Declarations
		/// <summary>
		/// Child Book rows of this series. The field stays null until the Book getter first
		/// creates it, and it is serialized only when it holds at least one item.
		/// </summary>
		private EntityCollection<BookEntity> _book;
		/// <summary>
		/// Books reached through Book (Book.Seriesid, then Book.Previousbookid). The getter creates
		/// this collection read-only; only SetRelatedEntityProperty lifts that flag to add items.
		/// </summary>
		private EntityCollection<BookEntity> _bookCollectionViaBook;
		/// <summary>
		/// The static dictionaries are shared by every SeriesEntity instance.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		#region Static CTor for setting up custom property hashtables.
		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static SeriesEntity()
		{
			SetupCustomPropertyHashtables();
		}
		#endregion

		/// <summary> CTor</summary>
		public SeriesEntity():base("SeriesEntity")
		{
			// A fresh validator and a fresh fields object: the entity starts as a new, empty row.
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public SeriesEntity(IEntityFields2 fields):base("SeriesEntity")
		{
			// The caller supplies the fields object, for example one filled by a fetch.
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected SeriesEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// The keys read here must match the keys written in GetObjectData.
			_book = (EntityCollection<BookEntity>)info.GetValue("_book", typeof(EntityCollection<BookEntity>));
			_bookCollectionViaBook = (EntityCollection<BookEntity>)info.GetValue("_bookCollectionViaBook", typeof(EntityCollection<BookEntity>));
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}

		/// <summary>Sets the value of the field with the index passed in to the value passed in. Returns true if the new value is different from the previous value, false otherwise.</summary>
		/// <param name="fieldIndex">Index of field to set value for</param>
		/// <param name="value">Value to set</param>
		/// <returns>True if new value is different from previous value, false otherwise.</returns>
		/// <remarks>Used by generated code.</remarks>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			// The follow-up action runs only for a changed value of a defined SeriesFieldIndex.
			if(toReturn && (Enum.IsDefined(typeof(SeriesFieldIndex), (int)fieldIndex)))
			{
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
			// Called with the property name of a prefetch path element while fetching.
			switch(propertyName)
			{
				case "Book":
					this.Book.Add((BookEntity)entity);
					break;
				case "BookCollectionViaBook":
					// The many-to-many view is read-only; the flag is lifted for this one Add.
					this.BookCollectionViaBook.IsReadOnly = false;
					this.BookCollectionViaBook.Add((BookEntity)entity);
					this.BookCollectionViaBook.IsReadOnly = true;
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
			// BookEntity.Series calls this with "Book"; the view is filled only by prefetch.
			switch(fieldName)
			{
				case "Book":
					this.Book.Add((BookEntity)relatedEntity);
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
			// Mirrors SetRelatedEntity: only Book can be unset.
			switch(fieldName)
			{
				case "Book":
					base.PerformRelatedEntityRemoval(this.Book, relatedEntity, signalRelatedEntityManyToOne);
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
			// Series references no other entity.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all the entities which depend on this entity. If there are no such entities, the method will return an empty list.</summary>
		/// <returns>a list with all the cached related entities which have to be saved after this entity is saved</returns>
		public override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all the EntityCollections it has a m:n relation with.</summary>
		/// <returns>a list with all the cached related collections which have a m:n relation with this entity</returns>
		public override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// Reading Book goes through its lazy getter; the read-only view is not returned.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.Book);
			return toReturn;
		}

		/// <summary>Implementation of the GetObjectData function which is part of the ISerializable interface.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		/// <remarks>It's a piece of generated code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An empty collection is written as null, the same as a missing one.
			info.AddValue("_book", ((_book!=null) && (_book.Count>0) ? _book : null));
			info.AddValue("_bookCollectionViaBook", ((_bookCollectionViaBook!=null) && (_bookCollectionViaBook.Count>0) ? _bookCollectionViaBook : null));
			base.GetObjectData(info, context);
		}

		/// <summary>Creates and returns a new PredicateExpression which filters on related entities. This method filters on related entities through a RelationPredicateBucket using RelationType.Book</summary>
		/// <returns>Ready to use IRelationPredicateBucket instance</returns>
		public virtual IRelationPredicateBucket GetRelationInfoBook()
		{
			// The child books are those whose Seriesid equals this series' Id.
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(BookFieldIndex.Seriesid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.SeriesEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new SeriesEntityFactory();
		}

		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// Only collections that already exist get the context.
			if(_book!=null)
			{
				_book.ActiveContext = base.ActiveContext;
			}
			if(_bookCollectionViaBook!=null)
			{
				_bookCollectionViaBook.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties which returns an EntityCollection instance.</summary>
		protected virtual void InitClassMembers()
		{
			_book = null;
			_bookCollectionViaBook = null;
		}

		/// <summary>This function sets up the custom property hashtables. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			// One empty dictionary per field, five in all.
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Code", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Iswork", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Ismultiple", fieldHashtable);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this SeriesEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();

			InitClassMembers();
			this.Fields = fields;
			this.IsNew = true;

			this.Validator = validator;

			OnInitialized();
		}


		#region Class Property Declarations

		/// <summary>Returns the SeriesRelations object which holds all relations of this entity.</summary>
		public static SeriesRelations Relations
		{
			get { return new SeriesRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'Book' </summary>
		public static IPrefetchPathElement2 PrefetchPathBook
		{
			// The books are fetched over Seriesid and delivered under the name "Book".
			get { return new PrefetchPathElement2(new EntityCollection<BookEntity>(new BookEntityFactory()), SeriesEntity.Relations.BookEntityUsingSeriesid, (int)Priderex.MemoduxPlus.DB.EntityType.SeriesEntity, (int)Priderex.MemoduxPlus.DB.EntityType.BookEntity, 0, null, null, null, null, "Book", RelationType.OneToMany);}
		}

		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'Book' which are related to this entity via a relation of type 'BookCollectionViaBook' </summary>
		public static IPrefetchPathElement2 PrefetchPathBookCollectionViaBook
		{
			get
			{
				// The join runs Series → Book (aliased "Book_", on Seriesid) → Book (on
				// Previousbookid), the reverse of BookEntity.PrefetchPathSeriesCollectionViaBook.
				IRelationCollection relations = new RelationCollection();
				IEntityRelation intermediateRelation = SeriesEntity.Relations.BookEntityUsingSeriesid;
				intermediateRelation.SetAliases(string.Empty, "Book_");
				relations.Add(SeriesEntity.Relations.BookEntityUsingSeriesid, "__SeriesEntity__", "Book_", JoinHint.None);
				relations.Add(BookEntity.Relations.BookEntityUsingIdPreviousbookid, "Book_", string.Empty, JoinHint.None);
				return new PrefetchPathElement2(new EntityCollection<BookEntity>(new BookEntityFactory()), intermediateRelation, (int)Priderex.MemoduxPlus.DB.EntityType.SeriesEntity, (int)Priderex.MemoduxPlus.DB.EntityType.BookEntity, 0, null, null, relations, null, "BookCollectionViaBook", RelationType.ManyToMany);
			}
		}


		/// <summary>Gets the custom properties for this entity type</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<string, string> CustomPropertiesOfType
		{
			get { return SeriesEntity.CustomProperties; }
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
			get { return SeriesEntity.FieldsCustomProperties; }
		}


		/// <summary>The Id property of the Entity Series<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				// A null value yields TypeDefaultValue's default for Int32.
				object value = base.GetCurrentFieldValue((int)SeriesFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)SeriesFieldIndex.Id, value); }
		}

		/// <summary>The Title property of the Entity Series<br/><br/></summary>
		public virtual System.String Title
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)SeriesFieldIndex.Title);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set	{ SetNewFieldValue((int)SeriesFieldIndex.Title, value); }
		}

		/// <summary>The Code property of the Entity Series<br/><br/></summary>
		public virtual System.String Code
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)SeriesFieldIndex.Code);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set	{ SetNewFieldValue((int)SeriesFieldIndex.Code, value); }
		}

		/// <summary>The Iswork property of the Entity Series<br/><br/></summary>
		public virtual System.Int32 Iswork
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)SeriesFieldIndex.Iswork);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)SeriesFieldIndex.Iswork, value); }
		}

		/// <summary>The Ismultiple property of the Entity Series<br/><br/></summary>
		public virtual System.Int32 Ismultiple
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)SeriesFieldIndex.Ismultiple);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set	{ SetNewFieldValue((int)SeriesFieldIndex.Ismultiple, value); }
		}

		/// <summary>Gets / sets related entity of type 'BookEntity' which has to be handled as a collection</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(BookEntity))]
		public virtual EntityCollection<BookEntity> Book
		{
			get
			{
				// Created on first read; the containing entity info ties the collection to this
				// series under the name "Series", the navigator name on BookEntity.
				if(_book==null)
				{
					_book = new EntityCollection<BookEntity>(new BookEntityFactory());
					_book.SetContainingEntityInfo(this, "Series");
				}
				return _book;
			}
		}

		/// <summary>Gets / sets related entity of type 'BookEntity' which has to be handled as a collection</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(BookEntity))]
		public virtual EntityCollection<BookEntity> BookCollectionViaBook
		{
			get
			{
				if(_bookCollectionViaBook==null)
				{
					_bookCollectionViaBook = new EntityCollection<BookEntity>(new BookEntityFactory());
					// Read-only from creation, like the other many-to-many views.
					_bookCollectionViaBook.IsReadOnly = true;
				}
				return _bookCollectionViaBook;
			}
		}



		/// <summary>Gets the inheritance hierarchy type, which indicates the role this entity has in an inheritance hierarchy, if any defined on this entity's schema.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>Gets a value indicating if the entity is a subtype in an inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Gets/sets the value of the LLBLGenProEntityName property of the base class.</summary>
		/// <remarks>Is used in the Dataaccessadapter's FetchNewEntity() method to determine the entity type to produce.</remarks>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.SeriesEntity; }
		}
		#endregion

	}
}
