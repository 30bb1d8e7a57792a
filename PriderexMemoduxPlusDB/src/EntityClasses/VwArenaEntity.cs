/*
 * Adapter entity for one row of the view VW_ARENA: the arena vocables per series and lesson.
 * Written in the generated style of the first commit's entity classes (the first commit lacks it).
 * Every column is part of the key, so two rows are the same entity only when all their values
 * agree. Navigators: VwWordclass (1:n); they are fetched once, on first read, and
 * GetRelationInfo<navigator> gives the filter that selects their rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'VwArena'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class VwArenaEntity : EntityBase2
	{
		#region Class Member Declarations
		private VwWordclassCollection _vwWordclass;
		private VwArenaGwCollection _vwArenaGw;
		#endregion

		/// <summary> CTor</summary>
		public VwArenaEntity():base("VwArenaEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public VwArenaEntity(IEntityFields2 fields):base("VwArenaEntity")
		{
			InitClassEmpty(CreateValidator(), fields);
		}

		/// <summary>Sets the value of the field with the index passed in to the value passed in. Returns true if the new value is different from the previous value, false otherwise.</summary>
		/// <param name="fieldIndex">Index of field to set value for</param>
		/// <param name="value">Value to set</param>
		/// <returns>True if new value is different from previous value, false otherwise.</returns>
		/// <remarks>Used by generated code.</remarks>
		public override bool SetNewFieldValue(int fieldIndex, object value)
		{
			bool toReturn = base.SetNewFieldValue(fieldIndex, value, false);
			if(toReturn && (Enum.IsDefined(typeof(VwArenaFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Sets the value of a related entity property. </summary>
		/// <param name="propertyName">Name of the entity property which had a value set</param>
		/// <param name="entity">Entity which is related to this entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
			switch(propertyName)
			{
				case "VwWordclass":
					// the prefetch fills the navigator: it is not to be fetched again on read
					LazyLoadDue("VwWordclass", false);
					this.VwWordclass.Add((VwWordclassEntity)entity);
					break;
				default:
					break;
			}
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'VwWordclassEntity': VwWordclass.Vocableid = Vocableid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoVwWordclass()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VwWordclassFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Vocableid));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'VwArenaGwEntity': VwArenaGw.Vocableid = Vocableid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoVwArenaGw()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VwArenaGwFieldIndex.Vocableid), null, ComparisonOperator.Equal, this.Vocableid));
			return bucket;
		}

		/// <summary>Retrieves the related entities of type 'VwArenaGwEntity' that also match the filter (may be null): fetched once, again when forceFetch.</summary>
		public VwArenaGwCollection GetMultiVwArenaGw(bool forceFetch, IPredicateExpression filter)
		{
			if(_vwArenaGw==null)
			{
				_vwArenaGw = new VwArenaGwCollection();
			}
			if(LazyLoadDue("VwArenaGw", forceFetch))
			{
				IRelationPredicateBucket bucket = GetRelationInfoVwArenaGw();
				if(filter != null)
				{
					bucket.PredicateExpression.Add(filter);
				}
				FetchRelatedEntities(_vwArenaGw, bucket);
			}
			return _vwArenaGw;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.VwArenaEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new VwArenaEntityFactory();
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties.</summary>
		protected virtual void InitClassMembers()
		{
			_vwWordclass = null;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this VwArenaEntity</param>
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

		/// <summary>Returns the VwArenaRelations object which holds all relations of this entity.</summary>
		public static VwArenaRelations Relations
		{
			get { return new VwArenaRelations(); }
		}

		/// <summary>Creates a new PrefetchPathElement2 object to prefetch the related entities of type 'VwWordclass' </summary>
		public static IPrefetchPathElement2 PrefetchPathVwWordclass
		{
			get { return new PrefetchPathElement2(new VwWordclassCollection(), VwArenaEntity.Relations.VwWordclassEntityUsingVocableid, (int)Priderex.MemoduxPlus.DB.EntityType.VwArenaEntity, (int)Priderex.MemoduxPlus.DB.EntityType.VwWordclassEntity, 0, null, null, null, null, "VwWordclass", RelationType.OneToMany);}
		}

		/// <summary>The Vocableid property of the Entity VwArena<br/><br/></summary>
		public virtual System.Int32 Vocableid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaFieldIndex.Vocableid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)VwArenaFieldIndex.Vocableid, value); }
		}

		/// <summary>The Word property of the Entity VwArena<br/><br/></summary>
		public virtual System.String Word
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaFieldIndex.Word);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)VwArenaFieldIndex.Word, value); }
		}

		/// <summary>The Seriescode property of the Entity VwArena<br/><br/></summary>
		public virtual System.String Seriescode
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaFieldIndex.Seriescode);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)VwArenaFieldIndex.Seriescode, value); }
		}

		/// <summary>The Wcshort property of the Entity VwArena<br/><br/></summary>
		public virtual System.String Wcshort
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaFieldIndex.Wcshort);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)VwArenaFieldIndex.Wcshort, value); }
		}

		/// <summary>The Lessonnumber property of the Entity VwArena<br/><br/></summary>
		public virtual System.Int32 Lessonnumber
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaFieldIndex.Lessonnumber);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)VwArenaFieldIndex.Lessonnumber, value); }
		}

		/// <summary>Gets the related entities of type 'VwWordclassEntity' (one-to-many, over VwWordclass.Vocableid).</summary>
		[TypeContainedAttribute(typeof(VwWordclassEntity))]
		public virtual VwWordclassCollection VwWordclass
		{
			get
			{
				if(_vwWordclass==null)
				{
					_vwWordclass = new VwWordclassCollection();
					_vwWordclass.SetContainingEntityInfo(this, "VwArena");
				}
				if(LazyLoadDue("VwWordclass", false)) { FetchRelatedEntities(_vwWordclass, GetRelationInfoVwWordclass()); }
				return _vwWordclass;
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

		/// <summary>Gets the value of the entity type, of this instance.</summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.VwArenaEntity; }
		}
		#endregion
	}
}
