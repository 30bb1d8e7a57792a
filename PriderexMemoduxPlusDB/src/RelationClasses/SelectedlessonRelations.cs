/*
 * Describes the two many-to-one joins of Selectedlesson: to Users by Selectedlesson.Userid and to
 * Lesson by Selectedlesson.Lessonid. Each selection row thus links one user to one lesson. Each
 * property returns a new EntityRelation that starts on the Selectedlesson side, with the
 * referenced key listed first and the selection's foreign key second.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.DB.RelationClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Selectedlesson. </summary>
	public class SelectedlessonRelations
	{
		/// <summary>CTor</summary>
		public SelectedlessonRelations()
		{
		}


		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between SelectedlessonEntity and UsersEntity over the m:1 relation they have, using the relation between the fields:
		/// Users.Id - Selectedlesson.Userid </summary>
		public virtual IEntityRelation UsersEntityUsingUserid
		{
			get
			{
				// Many selection rows can point at one user. StartEntityIsPkSide is false because
				// navigation starts at the selection, which holds the foreign key. Example: all
				// selections with Userid 3 reach user 3.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(UsersFieldIndex.Id), EntityFieldFactory.Create(SelectedlessonFieldIndex.Userid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UsersEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SelectedlessonEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between SelectedlessonEntity and LessonEntity over the m:1 relation they have, using the relation between the fields:
		/// Lesson.Id - Selectedlesson.Lessonid </summary>
		public virtual IEntityRelation LessonEntityUsingLessonid
		{
			get
			{
				// Same shape as the user join. The true inheritance flag belongs to
				// Selectedlesson, the start entity.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(LessonFieldIndex.Id), EntityFieldFactory.Create(SelectedlessonFieldIndex.Lessonid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LessonEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SelectedlessonEntity", true);
				return relation;
			}
		}

		#region Included code

		#endregion

		#endregion
		
		#region Custom Relation code

		/// <summary>Gets the InheritanceInfoProvider singleton and examines which subtype-relation is related to the entityname passed in. It then returns the relation details of
		/// that subtype-relation. If the passed in entityname is empty or null, it will return the relation details of the relation between the current entity and its
		/// supertype, if the current entity is a subtype. If the entityname is invalid, null is returned. </summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null, for any name.
			return null;
		}

		/// <summary>Gets the InheritanceInfoProvider singleton and returns the relation details of the relation between the current entity and its supertype, if the current entity is
		/// a subtype, otherwise null</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null.
			return null;
		}
		#endregion
	}
}
