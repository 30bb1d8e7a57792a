/*
 * Relations factory for Fv2Form, written in the generated style of the first commit's relation
 * classes (the first commit lacks it). Each property builds a new EntityRelation on every read,
 * with the primary-key field first and the foreign-key field second: Formvalue (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Fv2Form. </summary>
	public class Fv2FormRelations
	{
		/// <summary>CTor</summary>
		public Fv2FormRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Fv2FormEntity and FormvalueEntity over the m:1 relation they have, using the relation between the fields: Formvalue.Id - Fv2Form.Formvalueid</summary>
		public virtual IEntityRelation FormvalueEntityUsingFormvalueid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(FormvalueFieldIndex.Id), EntityFieldFactory.Create(Fv2FormFieldIndex.Formvalueid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FormvalueEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Fv2FormEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
