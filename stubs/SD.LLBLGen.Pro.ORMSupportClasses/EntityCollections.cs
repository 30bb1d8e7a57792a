// Stand-in for the adapter entity collections of the LLBLGen Pro runtime
// (SD.LLBLGen.Pro.ORMSupportClasses): EntityCollectionBase2<TEntity>, EntityCollectionNonGeneric
// and EntityView2<TEntity>. A collection keeps the factory it was built with (fetches create
// entities through it); a collection that belongs to an entity (e.g. a book's lessons) links each
// added entity back to that entity.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>What EntityBase2 needs from a member collection to remove an entity from it.</summary>
	internal interface IContainingEntityCollection
	{
		string ContainingEntityFieldName { get; }
		bool RemoveEntity(IEntity2 entity);
		/// <summary>Empties the collection before a fetch, also when it is read-only.</summary>
		void ClearForFetch();
	}

	[Serializable]
	public abstract partial class EntityCollectionBase2<TEntity> : Collection<TEntity>, IEntityCollection2, IContainingEntityCollection, ISerializable
		where TEntity : EntityBase2, IEntity2
	{
		private IEntity2 m_oContainingEntity;
		private string m_strContainingEntityFieldName;

		protected EntityCollectionBase2(IEntityFactory2 entityFactoryToUse)
		{
			EntityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Holds the given entities (not cloned).</summary>
		protected EntityCollectionBase2(IList<TEntity> initialContents)
		{
			foreach(TEntity oEntity in initialContents)
			{
				Items.Add(oEntity);
			}
		}

		protected EntityCollectionBase2(SerializationInfo info, StreamingContext context)
		{
			EntityFactoryToUse = (IEntityFactory2)info.GetValue("_factory", typeof(IEntityFactory2));
			IsReadOnly = info.GetBoolean("_isReadOnly");
			foreach(TEntity oEntity in (TEntity[])info.GetValue("_items", typeof(TEntity[])))
			{
				Items.Add(oEntity);
			}
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			TEntity[] oItems = new TEntity[Count];
			CopyTo(oItems, 0);
			info.AddValue("_factory", EntityFactoryToUse);
			info.AddValue("_isReadOnly", IsReadOnly);
			info.AddValue("_items", oItems);
		}

		public IEntityFactory2 EntityFactoryToUse { get; set; }

		/// <summary>A read-only collection refuses Add/Remove/Clear.</summary>
		public bool IsReadOnly { get; set; }

		/// <summary>Stored only (always null: the project has no IContext).</summary>
		public IContext ActiveContext { get; set; }

		/// <summary>Makes this the member collection of containingEntity; fieldName is the property on the contained entities that points back to it.</summary>
		public void SetContainingEntityInfo(IEntity2 containingEntity, string fieldName)
		{
			m_oContainingEntity = containingEntity;
			m_strContainingEntityFieldName = fieldName;
		}

		/// <summary>Adds the entity unless it is already in; returns its index.</summary>
		public new int Add(TEntity entityToAdd)
		{
			if(!Contains(entityToAdd))
			{
				base.Add(entityToAdd);
			}
			return IndexOf(entityToAdd);
		}

		/// <summary>Overridden by the generated collection; nothing asks for a view.</summary>
		protected virtual EntityView2<TEntity> GetDefaultView()
		{
			return new EntityView2<TEntity>(this);
		}

		#region Collection<TEntity> hooks
		protected override void InsertItem(int index, TEntity item)
		{
			CheckWritable();
			if(m_oContainingEntity != null)
			{
				// link first: re-linking may remove the entity from this collection (when it was in already)
				item.SetRelatedEntity(m_oContainingEntity, m_strContainingEntityFieldName);
			}
			if(!Items.Contains(item))
			{
				base.InsertItem(Math.Min(index, Items.Count), item);
			}
		}

		protected override void SetItem(int index, TEntity item)
		{
			CheckWritable();
			base.SetItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			CheckWritable();
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			CheckWritable();
			base.ClearItems();
		}

		private void CheckWritable()
		{
			if(IsReadOnly)
			{
				throw new NotSupportedException("The collection is read-only.");
			}
		}
		#endregion

		#region IEntityCollection2, IContainingEntityCollection
		int IEntityCollection2.Add(IEntity2 entity)
		{
			Items.Add((TEntity)entity);
			return Items.Count - 1;
		}

		string IContainingEntityCollection.ContainingEntityFieldName
		{
			get { return m_strContainingEntityFieldName; }
		}

		bool IContainingEntityCollection.RemoveEntity(IEntity2 entity)
		{
			return Items.Remove((TEntity)entity);
		}
		#endregion
	}

	/// <summary>A collection of any adapter entity type, typed by the factory it is built with.</summary>
	[Serializable]
	public class EntityCollectionNonGeneric : EntityCollectionBase2<EntityBase2>
	{
		public EntityCollectionNonGeneric() : base((IEntityFactory2)null)
		{
		}

		public EntityCollectionNonGeneric(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		protected EntityCollectionNonGeneric(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>A view on a collection; the generated GetDefaultView creates one, nobody reads it.</summary>
	public class EntityView2<TEntity> where TEntity : EntityBase2, IEntity2
	{
		public EntityView2(EntityCollectionBase2<TEntity> relatedCollection)
		{
		}
	}
}
