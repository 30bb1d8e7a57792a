// Stand-in for EntityBase2 of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses): the base
// of the generated adapter entities. It keeps the fields and their change state, raises
// PropertyChanged/AfterSave, and keeps foreign key fields in step with related entities (copies
// the related entity's primary key into them when it is set or saved).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	[Serializable]
	public abstract partial class EntityBase2 : IEntity2, ISerializable, ITransactionalElement
	{
		/// <summary>A related entity whose primary key this entity's foreign key fields follow.</summary>
		private class FkSync
		{
			public IEntity2 Related;
			public IEntityRelation Relation;
		}

		private readonly string m_strEntityName;
		private IEntityFields2 m_oFields;
		[NonSerialized]
		private List<FkSync> m_oFkSyncs = new List<FkSync>();
		[NonSerialized]
		private SerializationInfo m_oSerializationInfo;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		[field: NonSerialized]
		public event EventHandler AfterSave;

		protected EntityBase2(string name)
		{
			m_strEntityName = name;
		}

		/// <summary>Deserialization: the field values are applied by FixupDeserialization.</summary>
		protected EntityBase2(SerializationInfo info, StreamingContext context)
		{
			m_strEntityName = info.GetString("_entityName");
			IsNew = info.GetBoolean("_isNew");
			m_oSerializationInfo = info;
			IsDeserializing = true;
		}

		#region Fields and state
		public string LLBLGenProEntityName { get { return m_strEntityName; } }

		public virtual IEntityFields2 Fields
		{
			get { return m_oFields; }
			set { m_oFields = value; }
		}

		public virtual bool IsNew { get; set; }

		public virtual bool IsDirty
		{
			get { return (m_oFields != null) && m_oFields.IsDirty; }
		}

		public IValidator Validator { get; set; }

		protected bool IsDeserializing { get; private set; }

		protected virtual IValidator CreateValidator()
		{
			return null;
		}

		protected virtual void OnInitializing()
		{
		}

		protected virtual void OnInitialized()
		{
		}

		protected object GetCurrentFieldValue(int fieldIndex)
		{
			return m_oFields[fieldIndex].CurrentValue;
		}

		public virtual bool SetNewFieldValue(int fieldIndex, object value)
		{
			return SetNewFieldValue(fieldIndex, value, true);
		}

		/// <summary>Sets the value if it differs from the current one; returns whether it did.</summary>
		protected bool SetNewFieldValue(int fieldIndex, object value, bool performDataErrorInfoCheck)
		{
			EntityField2 oField = (EntityField2)m_oFields[fieldIndex];
			if(object.Equals(oField.CurrentValue, value))
			{
				return false;
			}
			oField.SetNewValue(value);
			m_oFields.IsDirty = true;
			return true;
		}

		protected void PostFieldValueSetAction(bool fieldValueSetResult, string fieldName)
		{
			if(fieldValueSetResult)
			{
				OnPropertyChanged(fieldName);
			}
		}

		protected bool CheckIfCurrentFieldValueIsNull(int fieldIndex)
		{
			object oValue = m_oFields[fieldIndex].CurrentValue;
			return (oValue == null) || (oValue is DBNull);
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler oHandler = PropertyChanged;
			if(oHandler != null)
			{
				oHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>Called by the adapter after the entity was written.</summary>
		internal void OnSaved()
		{
			EventHandler oHandler = AfterSave;
			if(oHandler != null)
			{
				oHandler(this, EventArgs.Empty);
			}
		}

		protected virtual IEntityFactory2 CreateEntityFactory()
		{
			return null;
		}

		protected virtual InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None; } }
		protected virtual bool LLBLGenProIsSubType { get { return false; } }
		public virtual int LLBLGenProEntityTypeValue { get { return 0; } }
		#endregion

		#region Context
		/// <summary>Stored only (always null: the project has no IContext).</summary>
		public IContext ActiveContext { get; set; }

		protected virtual void AddInternalsToContext()
		{
		}
		#endregion

		#region Related entities
		public virtual void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
		}

		public virtual void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
		}

		public virtual void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}

		public void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			UnsetRelatedEntity(relatedEntity, fieldName, true);
		}

		protected virtual void OnRelatedEntitySet(IEntity2 relatedEntity, string fieldName)
		{
		}

		protected virtual void OnRelatedEntityUnset(IEntity2 relatedEntity, string fieldName)
		{
		}

		public virtual List<IEntity2> GetDependingRelatedEntities()
		{
			return new List<IEntity2>();
		}

		public virtual List<IEntity2> GetDependentRelatedEntities()
		{
			return new List<IEntity2>();
		}

		public virtual List<IEntityCollection2> GetMemberEntityCollections()
		{
			return new List<IEntityCollection2>();
		}

		/// <summary>Starts following relatedEntity: on the foreign key side its primary key is copied into this entity's foreign key fields now (if it is not new) and after each of its saves.</summary>
		protected void PerformSetupSyncRelatedEntity(IEntity2 relatedEntity, PropertyChangedEventHandler handler, string fieldName,
			IEntityRelation relation, bool thisIsFkSide, string[] forwardedProperties)
		{
			if(relatedEntity == null)
			{
				return;
			}
			relatedEntity.PropertyChanged += handler;
			if(thisIsFkSide)
			{
				relatedEntity.AfterSave += OnEntityAfterSave;
				m_oFkSyncs.Add(new FkSync { Related = relatedEntity, Relation = relation });
				if(!relatedEntity.IsNew)
				{
					CopyPkToFk(relatedEntity, relation);
				}
			}
		}

		/// <summary>Stops following relatedEntity; optionally tells it to drop this entity and clears the foreign key fields.</summary>
		protected void PerformDesetupSyncRelatedEntity(IEntity2 relatedEntity, PropertyChangedEventHandler handler, string fieldName,
			IEntityRelation relation, bool thisIsFkSide, bool signalRelatedEntity, string relatedEntityFieldName, bool resetFKFields,
			int[] fkFieldIndexes)
		{
			if(relatedEntity == null)
			{
				return;
			}
			relatedEntity.PropertyChanged -= handler;
			relatedEntity.AfterSave -= OnEntityAfterSave;
			m_oFkSyncs.RemoveAll(s => object.ReferenceEquals(s.Related, relatedEntity));
			if(signalRelatedEntity)
			{
				relatedEntity.UnsetRelatedEntity(this, relatedEntityFieldName, false);
			}
			if(resetFKFields)
			{
				foreach(int iIndex in fkFieldIndexes)
				{
					SetNewFieldValue(iIndex, null, false);
				}
			}
		}

		/// <summary>Removes entity from a member collection; optionally tells it to drop its reference to this entity.</summary>
		protected void PerformRelatedEntityRemoval(IEntityCollection2 collectionToRemoveFrom, IEntity2 entity, bool signalRelatedEntityManyToOne)
		{
			IContainingEntityCollection oCollection = collectionToRemoveFrom as IContainingEntityCollection;
			if((oCollection != null) && oCollection.RemoveEntity(entity) && signalRelatedEntityManyToOne
				&& !string.IsNullOrEmpty(oCollection.ContainingEntityFieldName))
			{
				entity.UnsetRelatedEntity(this, oCollection.ContainingEntityFieldName, false);
			}
		}

		/// <summary>A followed related entity was saved: take over its (possibly new) primary key.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			FkSync oSync = m_oFkSyncs.Find(s => object.ReferenceEquals(s.Related, sender));
			if(oSync != null)
			{
				CopyPkToFk(oSync.Related, oSync.Relation);
			}
		}

		private void CopyPkToFk(IEntity2 relatedEntity, IEntityRelation relation)
		{
			for(int i = 0; i < relation.AmountFields; i++)
			{
				IEntityField2 oFk = m_oFields[relation.GetFKEntityFieldCore(i).Name];
				object oValue = relatedEntity.Fields[relation.GetPKEntityFieldCore(i).Name].CurrentValue;
				if((oFk != null) && (oValue != null) && SetNewFieldValue(oFk.FieldIndex, oValue, false))
				{
					OnPropertyChanged(oFk.Name);
				}
			}
		}
		#endregion

		#region Serialization
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int iCount = m_oFields.Count;
			object[] oValues = new object[iCount];
			object[] oDbValues = new object[iCount];
			bool[] bChanged = new bool[iCount];
			for(int i = 0; i < iCount; i++)
			{
				oValues[i] = m_oFields[i].CurrentValue;
				oDbValues[i] = m_oFields[i].DbValue;
				bChanged[i] = m_oFields[i].IsChanged;
			}
			info.AddValue("_entityName", m_strEntityName);
			info.AddValue("_isNew", IsNew);
			info.AddValue("_isDirty", m_oFields.IsDirty);
			info.AddValue("_values", oValues);
			info.AddValue("_dbValues", oDbValues);
			info.AddValue("_changed", bChanged);
		}

		/// <summary>Rebuilds the fields of a deserialized entity from the field infos and the stored values.</summary>
		protected void FixupDeserialization(IFieldInfoProvider fieldInfoProvider)
		{
			m_oFkSyncs = new List<FkSync>();
			IFieldInfo[] oInfos = fieldInfoProvider.GetFieldInfos(m_strEntityName);
			object[] oValues = (object[])m_oSerializationInfo.GetValue("_values", typeof(object[]));
			object[] oDbValues = (object[])m_oSerializationInfo.GetValue("_dbValues", typeof(object[]));
			bool[] bChanged = (bool[])m_oSerializationInfo.GetValue("_changed", typeof(bool[]));
			EntityFields2 oFields = new EntityFields2(oInfos.Length, null, fieldInfoProvider.GetFieldIndexes(m_strEntityName));
			for(int i = 0; i < oInfos.Length; i++)
			{
				EntityField2 oField = new EntityField2(oInfos[i]);
				oField.SetFetchedValue(oDbValues[i]);
				oField.ForcedCurrentValueWrite(oValues[i]);
				oField.IsChanged = bChanged[i];
				oFields[i] = oField;
			}
			oFields.IsDirty = m_oSerializationInfo.GetBoolean("_isDirty");
			m_oFields = oFields;
			m_oSerializationInfo = null;
			IsDeserializing = false;
		}
		#endregion
	}
}
