/*
 * Adapter entity for one row of the table TRANSLATION: a translation (meaning) of a vocable.
 * Written in the generated style of the first commit's entity classes (the first commit lacks it).
 * Primary key: Id. Navigators: Sense (m:1), JunkturCollectionViaJun2Trans (m:n),
 * LessonCollectionViaTrans2Les (m:n); they are fetched once, on first read, and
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
	/// Entity class which represents the entity 'Translation'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class TranslationEntity : EntityBase2
	{
		#region Class Member Declarations
		private SenseEntity _sense;
		private JunkturCollection _junkturCollectionViaJun2Trans;
		private LessonCollection _lessonCollectionViaTrans2Les;
		#endregion

		/// <summary> CTor</summary>
		public TranslationEntity():base("TranslationEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public TranslationEntity(IEntityFields2 fields):base("TranslationEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(TranslationFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entity of type 'SenseEntity': Sense.Id = Senseid.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoSense()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(SenseFieldIndex.Id), null, ComparisonOperator.Equal, this.Senseid));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'JunkturEntity' over 'Jun2Trans': Jun2Trans joined to Junktur, Jun2Trans.Translationid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoJunkturCollectionViaJun2Trans()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Jun2TransEntity.Relations.JunkturEntityUsingJunkturid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Jun2TransFieldIndex.Translationid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Returns a new predicate bucket to fetch the related entities of type 'LessonEntity' over 'Trans2Les': Trans2Les joined to Lesson, Trans2Les.Translationid = Id.</summary>
		public virtual IRelationPredicateBucket GetRelationInfoLessonCollectionViaTrans2Les()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.Relations.Add(Trans2LesEntity.Relations.LessonEntityUsingLessonid);
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(EntityFieldFactory.Create(Trans2LesFieldIndex.Translationid), null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.TranslationEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new TranslationEntityFactory();
		}

		/// <summary>Initializes all objects for the first time which are reachable through navigator-properties.</summary>
		protected virtual void InitClassMembers()
		{
			_sense = null;
			_junkturCollectionViaJun2Trans = null;
			_lessonCollectionViaTrans2Les = null;
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this TranslationEntity</param>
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

		/// <summary>Returns the TranslationRelations object which holds all relations of this entity.</summary>
		public static TranslationRelations Relations
		{
			get { return new TranslationRelations(); }
		}

		/// <summary>The Id property of the Entity Translation<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)TranslationFieldIndex.Id);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)TranslationFieldIndex.Id, value); }
		}

		/// <summary>The Vocableid property of the Entity Translation<br/><br/></summary>
		public virtual System.Int32 Vocableid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)TranslationFieldIndex.Vocableid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)TranslationFieldIndex.Vocableid, value); }
		}

		/// <summary>The Senseid property of the Entity Translation<br/><br/></summary>
		public virtual System.Int32 Senseid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)TranslationFieldIndex.Senseid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)TranslationFieldIndex.Senseid, value); }
		}

		/// <summary>Gets the related entity of type 'SenseEntity' (many-to-one, over Translation.Senseid). Fetched on first read.</summary>
		[Browsable(false)]
		public virtual SenseEntity Sense
		{
			get
			{
				if((_sense == null) && LazyLoadDue("Sense", false)) { _sense = FetchRelatedEntity<SenseEntity>(new SenseEntityFactory(), GetRelationInfoSense()); }
				return _sense;
			}
		}

		/// <summary>Gets the n:m related entities of type 'JunkturEntity', over the m:n relation via 'Jun2Trans'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(JunkturEntity))]
		public virtual JunkturCollection JunkturCollectionViaJun2Trans
		{
			get
			{
				if(_junkturCollectionViaJun2Trans==null)
				{
					_junkturCollectionViaJun2Trans = new JunkturCollection();
					_junkturCollectionViaJun2Trans.IsReadOnly = true;
				}
				if(LazyLoadDue("JunkturCollectionViaJun2Trans", false)) { FetchRelatedEntities(_junkturCollectionViaJun2Trans, GetRelationInfoJunkturCollectionViaJun2Trans()); }
				return _junkturCollectionViaJun2Trans;
			}
		}

		/// <summary>Gets the n:m related entities of type 'LessonEntity', over the m:n relation via 'Trans2Les'. This property is readonly.</summary>
		[TypeContainedAttribute(typeof(LessonEntity))]
		public virtual LessonCollection LessonCollectionViaTrans2Les
		{
			get
			{
				if(_lessonCollectionViaTrans2Les==null)
				{
					_lessonCollectionViaTrans2Les = new LessonCollection();
					_lessonCollectionViaTrans2Les.IsReadOnly = true;
				}
				if(LazyLoadDue("LessonCollectionViaTrans2Les", false)) { FetchRelatedEntities(_lessonCollectionViaTrans2Les, GetRelationInfoLessonCollectionViaTrans2Les()); }
				return _lessonCollectionViaTrans2Les;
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.TranslationEntity; }
		}
		#endregion
	}
}
