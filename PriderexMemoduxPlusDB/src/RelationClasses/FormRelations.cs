/*
 * Relations factory for Form, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Fv2Form (1:n).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Form. </summary>
	public class FormRelations
	{
		/// <summary>CTor</summary>
		public FormRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between FormEntity and Fv2FormEntity over the 1:n relation they have, using the relation between the fields: Form.Id - Fv2Form.Formid</summary>
		public virtual IEntityRelation Fv2FormEntityUsingFormid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany);
				relation.StartEntityIsPkSide = true;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(FormFieldIndex.Id), EntityFieldFactory.Create(Fv2FormFieldIndex.Formid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FormEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Fv2FormEntity", false);
				return relation;
			}
		}

		#endregion
	}
}
