/*
 * Adapter entity for one row of the table FORMVALUE: a form value (Nominativ, Singular, ...) of a
 * form attribute. Written in the generated style of the first commit's entity classes (the first
 * commit lacks it). Primary key: Id. Navigators: Formattribute (m:1); they are fetched once, on first
 * read, and GetRelationInfo<navigator> gives the filter that selects their rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.CollectionClasses;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Formvalue'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class FormvalueEntity : EntityBase2
	{
		#region Class Member Declarations
		private FormattributeEntity _formattribute;
		#endregion

		/// <summary> CTor</summary>
		public FormvalueEntity():base("FormvalueEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public FormvalueEntity(IEntityFields2 fields):base("FormvalueEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(FormvalueFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'FormattributeEntity': Formattribute.Id = Formattributeid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoFormattribute()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(FormattributeFieldIndex.Id), null, ComparisonOperator.Equal, this.Formattributeid));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.FormvalueEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new FormvalueEntityFactory();
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties.</summary>
		protected virtual void InitClassMembers()
		{
			_formattribute = null;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this FormvalueEntity</param>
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

		/// <summary>The Id property of the Entity Formvalue<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)FormvalueFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)FormvalueFieldIndex.Id, value); }
		}

		/// <summary>The Formattributeid property of the Entity Formvalue<br/><br/></summary>
		public virtual System.Int32 Formattributeid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)FormvalueFieldIndex.Formattributeid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)FormvalueFieldIndex.Formattributeid, value); }
		}

		/// <summary>The Name property of the Entity Formvalue<br/><br/></summary>
		public virtual System.String Name
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)FormvalueFieldIndex.Name);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)FormvalueFieldIndex.Name, value); }
		}

		/// <summary>The Shortname property of the Entity Formvalue<br/><br/></summary>
		public virtual System.String Shortname
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)FormvalueFieldIndex.Shortname);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)FormvalueFieldIndex.Shortname, value); }
		}

		/// <summary>Gets the related entity of type 'FormattributeEntity' (many-to-one, over Formvalue.Formattributeid). Fetched on first read.</summary>
		[Browsable(false)]
		public virtual FormattributeEntity Formattribute
		{
			get
			{
				if((_formattribute == null) && LazyLoadDue("Formattribute", false)) { _formattribute = FetchRelatedEntity<FormattributeEntity>(new FormattributeEntityFactory(), GetRelationInfoFormattribute()); }
				return _formattribute;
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.FormvalueEntity; }
		}
		#endregion
	}
}
