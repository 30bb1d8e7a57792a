/*
 * Adapter entity for one row of the table COMPLETEFORM: one inflected form of a vocable. Written
 * in the generated style of the first commit's entity classes (the first commit lacks it). Primary
 * key: Id. Navigators: Vocable (m:1), Form (m:1); they are fetched once, on first read, and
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
	/// Entity class which represents the entity 'Completeform'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class CompleteformEntity : EntityBase2
	{
		#region Class Member Declarations
		private VocableEntity _vocable;
		private FormEntity _form;
		#endregion

		/// <summary> CTor</summary>
		public CompleteformEntity():base("CompleteformEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public CompleteformEntity(IEntityFields2 fields):base("CompleteformEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(CompleteformFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'VocableEntity': Vocable.Id = Vocableid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoVocable()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(VocableFieldIndex.Id), null, ComparisonOperator.Equal, this.Vocableid));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'FormEntity': Form.Id = Formid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoForm()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(FormFieldIndex.Id), null, ComparisonOperator.Equal, this.Formid));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.CompleteformEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new CompleteformEntityFactory();
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties.</summary>
		protected virtual void InitClassMembers()
		{
			_vocable = null;
			_form = null;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this CompleteformEntity</param>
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

		/// <summary>Returns the CompleteformRelations object which holds all relations of this entity.</summary>
		public static CompleteformRelations Relations
		{
			get { return new CompleteformRelations(); }
		}

		/// <summary>The Id property of the Entity Completeform<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)CompleteformFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)CompleteformFieldIndex.Id, value); }
		}

		/// <summary>The Vocableid property of the Entity Completeform<br/><br/></summary>
		public virtual System.Int32 Vocableid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)CompleteformFieldIndex.Vocableid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)CompleteformFieldIndex.Vocableid, value); }
		}

		/// <summary>The Wordclassid property of the Entity Completeform<br/><br/></summary>
		public virtual System.Int32 Wordclassid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)CompleteformFieldIndex.Wordclassid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)CompleteformFieldIndex.Wordclassid, value); }
		}

		/// <summary>The Formid property of the Entity Completeform<br/><br/></summary>
		public virtual System.Int32 Formid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)CompleteformFieldIndex.Formid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)CompleteformFieldIndex.Formid, value); }
		}

		/// <summary>The Word property of the Entity Completeform<br/><br/></summary>
		public virtual System.String Word
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)CompleteformFieldIndex.Word);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)CompleteformFieldIndex.Word, value); }
		}

		/// <summary>Gets the related entity of type 'VocableEntity' (many-to-one, over Completeform.Vocableid). Fetched on first read.</summary>
		[Browsable(false)]
		public virtual VocableEntity Vocable
		{
			get
			{
				if((_vocable == null) && LazyLoadDue("Vocable", false)) { _vocable = FetchRelatedEntity<VocableEntity>(new VocableEntityFactory(), GetRelationInfoVocable()); }
				return _vocable;
			}
		}

		/// <summary>Gets the related entity of type 'FormEntity' (many-to-one, over Completeform.Formid). Fetched on first read.</summary>
		[Browsable(false)]
		public virtual FormEntity Form
		{
			get
			{
				if((_form == null) && LazyLoadDue("Form", false)) { _form = FetchRelatedEntity<FormEntity>(new FormEntityFactory(), GetRelationInfoForm()); }
				return _form;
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.CompleteformEntity; }
		}
		#endregion
	}
}
