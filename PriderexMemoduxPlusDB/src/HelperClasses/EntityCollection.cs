/*
 * Provides the serializable entity collections used to hold stored records, one untyped and one
 * typed by entity. Both kinds only forward their constructors to the LLBLGen base classes, so all
 * storage and change tracking comes from those bases. The protected constructors taking
 * SerializationInfo and StreamingContext are the standard deserialization constructors, which the
 * runtime calls when it rebuilds a serialized collection. In the generic type's parameterless
 * constructor, the cast on null selects the base constructor that takes an IEntityFactory2,
 * because a bare null would match the IList<TEntity> overload as well and the call would be
 * ambiguous.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>Collection object for non-genericly typed entity collections</summary>
	[Serializable]
	public class EntityCollection : EntityCollectionNonGeneric
	{
		#region Class Constructors
		/// <summary>Initializes a new instance of the <see cref="EntityCollection"/> class.</summary>
		public EntityCollection() : base()
		{
		}

		/// <summary>Initializes a new instance of the <see cref="EntityCollection"/> class.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use to create new entity instances, which will be added to the collection.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="EntityCollection"/> class.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion
	}

	/// <summary>Collection object for generically typed entity collections</summary>
	/// <typeparam name="TEntity">The type of the collection</typeparam>
	[Serializable]
	public class EntityCollection<TEntity> : EntityCollectionBase2<TEntity> where TEntity : EntityBase2, IEntity2
	{
		#region Class Constructors
		/// <summary>Initializes a new instance of the <see cref="EntityCollection&lt;TEntity&gt;"/> class.</summary>
		public EntityCollection() : base((IEntityFactory2)null)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="EntityCollection&lt;TEntity&gt;"/> class.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use to create new entity instances, which will be added to the collection.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="EntityCollection&lt;TEntity&gt;"/> class.</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <remarks>No clone is made of the entities!</remarks>
		public EntityCollection(IList<TEntity> initialContents) : base(initialContents)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="EntityCollection&lt;TEntity&gt;"/> class.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion

		#region Custom Collection Code
		/// <summary>Creates a new instance of EntityView2 and binds that instance to this collection. This is the EntityView2 returned when calling DefaultView</summary>
		/// <returns>A new EntityView2 instance, a view on this collection as the default entity view.</returns>
		/// <remarks>Used by DefaultView property to initialize this default entity view.</remarks>
		protected override EntityView2<TEntity> GetDefaultView()
		{
			// Passing this binds the view to the same collection instance the caller holds rather
			// than to a separate one, and TEntity flows through, so the view has the same entity
			// type as the collection.
			return new EntityView2<TEntity>(this);
		}
		#endregion
	}
}
