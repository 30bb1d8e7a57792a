/*
 * Adapter entity for one row of the table SENSE: a sense: the set of German words of a
 * translation. Written in the generated style of the first commit's entity classes (the first
 * commit lacks it). Primary key: Id. Navigators: Sense2Word (1:n),
 * GermanwordCollectionViaSense2Word (m:n); they are fetched once, on first read, and
 * GetRelationInfo<navigator> gives the filter that selects their rows.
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
	/// Entity class which represents the entity 'Sense'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class SenseEntity : EntityBase2
	{
		#region Class Member Declarations
		private Sense2WordCollection _sense2Word;
		private GermanwordCollection _germanwordCollectionViaSense2Word;
		#endregion

		/// <summary> CTor</summary>
		public SenseEntity():base("SenseEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public SenseEntity(IEntityFields2 fields):base("SenseEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(SenseFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'Sense2WordEntity': Sense2Word.Senseid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoSense2Word()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Sense2WordFieldIndex.Senseid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'GermanwordEntity' over 'Sense2Word': Sense2Word joined to Germanword, Sense2Word.Senseid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoGermanwordCollectionViaSense2Word()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Sense2WordEntity.Relations.GermanwordEntityUsingGermanwordid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Sense2WordFieldIndex.Senseid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.SenseEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new SenseEntityFactory();
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties.</summary>
		protected virtual void InitClassMembers()
		{
			_sense2Word = null;
			_germanwordCollectionViaSense2Word = null;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this SenseEntity</param>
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

		/// <summary>The Id property of the Entity Sense<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)SenseFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)SenseFieldIndex.Id, value); }
		}

		/// <summary>Gets the related entities of type 'Sense2WordEntity' (one-to-many, over Sense2Word.Senseid).</summary>
		[TypeContainedAttribute(typeof(Sense2WordEntity))]
		public virtual Sense2WordCollection Sense2Word
		{
			get
			{
				if(_sense2Word==null)
				{
					_sense2Word = new Sense2WordCollection();
					_sense2Word.SetContainingEntityInfo(this, "Sense");
				}
				if(LazyLoadDue("Sense2Word", false)) { FetchRelatedEntities(_sense2Word, GetRelationInfoSense2Word()); }
				return _sense2Word;
			}
		}

		/// <summary>Gets the n:m related entities of type 'GermanwordEntity', over the m:n relation via 'Sense2Word'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(GermanwordEntity))]
		public virtual GermanwordCollection GermanwordCollectionViaSense2Word
		{
			get
			{
				if(_germanwordCollectionViaSense2Word==null)
				{
					_germanwordCollectionViaSense2Word = new GermanwordCollection();
					_germanwordCollectionViaSense2Word.IsReadOnly = true;
				}
				if(LazyLoadDue("GermanwordCollectionViaSense2Word", false)) { FetchRelatedEntities(_germanwordCollectionViaSense2Word, GetRelationInfoGermanwordCollectionViaSense2Word()); }
				return _germanwordCollectionViaSense2Word;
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.SenseEntity; }
		}
		#endregion
	}
}
