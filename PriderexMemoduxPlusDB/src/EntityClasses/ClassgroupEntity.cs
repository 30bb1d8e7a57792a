/*
 * Adapter entity for one row of the table CLASSGROUP: an inflection class group of vocables.
 * Written in the generated style of the first commit's entity classes (the first commit lacks it).
 * Primary key: Id. Navigators: ClassvalueCollectionViaCv2Cg (m:n); they are fetched once, on first
 * read, and GetRelationInfo<navigator> gives the filter that selects their rows.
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
	/// Entity class which represents the entity 'Classgroup'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class ClassgroupEntity : EntityBase2
	{
		#region Class Member Declarations
		private ClassvalueCollection _classvalueCollectionViaCv2Cg;
		#endregion

		/// <summary> CTor</summary>
		public ClassgroupEntity():base("ClassgroupEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public ClassgroupEntity(IEntityFields2 fields):base("ClassgroupEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(ClassgroupFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'ClassvalueEntity' over 'Cv2Cg': Cv2Cg joined to Classvalue, Cv2Cg.Classgroupid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoClassvalueCollectionViaCv2Cg()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Cv2CgEntity.Relations.ClassvalueEntityUsingClassvalueid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Cv2CgFieldIndex.Classgroupid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.ClassgroupEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new ClassgroupEntityFactory();
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties.</summary>
		protected virtual void InitClassMembers()
		{
			_classvalueCollectionViaCv2Cg = null;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this ClassgroupEntity</param>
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

		/// <summary>Returns the ClassgroupRelations object which holds all relations of this entity.</summary>
		public static ClassgroupRelations Relations
		{
			get { return new ClassgroupRelations(); }
		}

		/// <summary>The Id property of the Entity Classgroup<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)ClassgroupFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)ClassgroupFieldIndex.Id, value); }
		}

		/// <summary>The Code property of the Entity Classgroup<br/><br/></summary>
		public virtual System.String Code
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)ClassgroupFieldIndex.Code);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)ClassgroupFieldIndex.Code, value); }
		}

		/// <summary>Gets the n:m related entities of type 'ClassvalueEntity', over the m:n relation via 'Cv2Cg'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(ClassvalueEntity))]
		public virtual ClassvalueCollection ClassvalueCollectionViaCv2Cg
		{
			get
			{
				if(_classvalueCollectionViaCv2Cg==null)
				{
					_classvalueCollectionViaCv2Cg = new ClassvalueCollection();
					_classvalueCollectionViaCv2Cg.IsReadOnly = true;
				}
				if(LazyLoadDue("ClassvalueCollectionViaCv2Cg", false)) { FetchRelatedEntities(_classvalueCollectionViaCv2Cg, GetRelationInfoClassvalueCollectionViaCv2Cg()); }
				return _classvalueCollectionViaCv2Cg;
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.ClassgroupEntity; }
		}
		#endregion
	}
}
