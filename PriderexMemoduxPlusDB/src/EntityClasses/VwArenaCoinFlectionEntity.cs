/*
 * Adapter entity for one row of the view VW_ARENA_COIN_FLECTION: the inflected forms of the coin
 * exercise. Written in the generated style of the first commit's entity classes (the first commit
 * lacks it). Every column is part of the key, so two rows are the same entity only when all their
 * values agree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'VwArenaCoinFlection'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class VwArenaCoinFlectionEntity : EntityBase2
	{
		/// <summary> CTor</summary>
		public VwArenaCoinFlectionEntity():base("VwArenaCoinFlectionEntity")
		{
			InitClassEmpty(CreateValidator(), CreateFields());
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public VwArenaCoinFlectionEntity(IEntityFields2 fields):base("VwArenaCoinFlectionEntity")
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
			if(toReturn && (Enum.IsDefined(typeof(VwArenaCoinFlectionFieldIndex), (int)fieldIndex)))
			{
				PostFieldValueSetAction(toReturn, ((IFieldInfo)this.Fields[fieldIndex]).Name);
			}
			return toReturn;
		}

		/// <summary>Creates a new IEntityFields2 object with the structure of this entity.</summary>
		/// <returns>Created IEntityFields2 object.</returns>
		protected virtual IEntityFields2 CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Priderex.MemoduxPlus.DB.EntityType.VwArenaCoinFlectionEntity);
		}

		/// <summary>Creates a new entity factory for generating new entity objects</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return new VwArenaCoinFlectionEntityFactory();
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this VwArenaCoinFlectionEntity</param>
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

		/// <summary>The Vocableid property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.Int32 Vocableid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Vocableid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Vocableid, value); }
		}

		/// <summary>The Seriescode property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.String Seriescode
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Seriescode);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Seriescode, value); }
		}

		/// <summary>The Lessonnumber property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.Int32 Lessonnumber
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Lessonnumber);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Lessonnumber, value); }
		}

		/// <summary>The Wcname property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.String Wcname
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Wcname);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Wcname, value); }
		}

		/// <summary>The Wcid property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.Int32 Wcid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Wcid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Wcid, value); }
		}

		/// <summary>The Formid property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.Int32 Formid
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Formid);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				return (System.Int32)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Formid, value); }
		}

		/// <summary>The Formcode property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.String Formcode
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Formcode);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Formcode, value); }
		}

		/// <summary>The Flection property of the Entity VwArenaCoinFlection<br/><br/></summary>
		public virtual System.String Flection
		{
			get
			{
				object value = base.GetCurrentFieldValue((int)VwArenaCoinFlectionFieldIndex.Flection);
				if(value==null)
				{
					value = TypeDefaultValue.GetDefaultValue(typeof(System.String));
				}
				return (System.String)value;
			}
			set { SetNewFieldValue((int)VwArenaCoinFlectionFieldIndex.Flection, value); }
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
			get { return (int)Priderex.MemoduxPlus.DB.EntityType.VwArenaCoinFlectionEntity; }
		}
		#endregion
	}
}
