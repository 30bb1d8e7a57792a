/*
 * Adapter entity for one row of the table SENSE2WORD: link of a sense to one German word. Written
 * in the generated style of the first commit's entity classes (the first commit lacks it). Primary
 * key: Id. Navigators: Germanword (m:1); they are fetched once, on first read, and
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
	/// Entity class which represents the entity 'Sense2Word'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class Sense2WordEntity : EntityBase2
	{
		#region Class Member Declarations
		private GermanwordEntity _germanword;
		#endregion

		/// <summary> CTor</summary>
		public Sense2WordEntity():base("Sense2WordEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Sense2WordEntity(IEntityFields2 fields):base("Sense2WordEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(Sense2WordFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'GermanwordEntity': Germanword.Id = Germanwordid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoGermanword()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(GermanwordFieldIndex.Id), null, ComparisonOperator.Equal, this.Germanwordid));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.Sense2WordEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new Sense2WordEntityFactory();
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties.</summary>
		protected virtual void InitClassMembers()
		{
			_germanword = null;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Sense2WordEntity</param>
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

		/// <summary>Returns the Sense2WordRelations object which holds all relations of this entity.</summary>
		public static Sense2WordRelations Relations
		{
			get { return new Sense2WordRelations(); }
		}

		/// <summary>The Id property of the Entity Sense2Word<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)Sense2WordFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)Sense2WordFieldIndex.Id, value); }
		}

		/// <summary>The Senseid property of the Entity Sense2Word<br/><br/></summary>
		public virtual System.Int32 Senseid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)Sense2WordFieldIndex.Senseid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)Sense2WordFieldIndex.Senseid, value); }
		}

		/// <summary>The Germanwordid property of the Entity Sense2Word<br/><br/></summary>
		public virtual System.Int32 Germanwordid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)Sense2WordFieldIndex.Germanwordid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)Sense2WordFieldIndex.Germanwordid, value); }
		}

		/// <summary>Gets the related entity of type 'GermanwordEntity' (many-to-one, over Sense2Word.Germanwordid). Fetched on first read.</summary>
		[Browsable(false)]
		public virtual GermanwordEntity Germanword
		{
			get
			{
				if((_germanword == null) && LazyLoadDue("Germanword", false)) { _germanword = FetchRelatedEntity<GermanwordEntity>(new GermanwordEntityFactory(), GetRelationInfoGermanword()); }
				return _germanword;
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.Sense2WordEntity; }
		}
		#endregion
	}
}
