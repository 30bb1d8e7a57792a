/*
 * Adapter entity for one row of the table SCOPE2VOC: link of a scope to a vocable. Written in the
 * generated style of the first commit's entity classes (the first commit lacks it). Primary key:
 * Scopeid, Vocableid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Scope2Voc'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class Scope2VocEntity : EntityBase2
	{
		/// <summary> CTor</summary>
		public Scope2VocEntity():base("Scope2VocEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public Scope2VocEntity(IEntityFields2 fields):base("Scope2VocEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(Scope2VocFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.Scope2VocEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new Scope2VocEntityFactory();
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this Scope2VocEntity</param>
		/// <param name="fields">Fields of this entity</param>
		protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields;
			this.IsNew = true;
			this.Validator = validator;
			OnInitialized();
		}


		#region Class Property Declarations

		/// <summary>Returns the Scope2VocRelations object which holds all relations of this entity.</summary>
		public static Scope2VocRelations Relations
		{
			get { return new Scope2VocRelations(); }
		}

		/// <summary>The Scopeid property of the Entity Scope2Voc<br/><br/></summary>
		public virtual System.Int32 Scopeid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)Scope2VocFieldIndex.Scopeid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)Scope2VocFieldIndex.Scopeid, value); }
		}

		/// <summary>The Vocableid property of the Entity Scope2Voc<br/><br/></summary>
		public virtual System.Int32 Vocableid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)Scope2VocFieldIndex.Vocableid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)Scope2VocFieldIndex.Vocableid, value); }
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.Scope2VocEntity; }
		}
		#endregion
	}
}
