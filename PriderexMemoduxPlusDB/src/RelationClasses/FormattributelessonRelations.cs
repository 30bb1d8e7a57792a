/*
 * Relations factory for Formattributelesson, written in the generated style of the first commit's
 * relation classes (the first commit lacks it). Each property builds a new EntityRelation on every
 * read, with the primary-key field first and the foreign-key field second: Series (m:1).
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.FactoryClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Formattributelesson. </summary>
	public class FormattributelessonRelations
	{
		/// <summary>CTor</summary>
		public FormattributelessonRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between FormattributelessonEntity and SeriesEntity over the m:1 relation they have, using the relation between the fields: Series.Id - Formattributelesson.Seriesid</summary>
		public virtual IEntityRelation SeriesEntityUsingSeriesid
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne);
				relation.StartEntityIsPkSide = false;
				relation.AddEntityFieldPair(EntityFieldFactory.Create(SeriesFieldIndex.Id), EntityFieldFactory.Create(FormattributelessonFieldIndex.Seriesid));
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SeriesEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FormattributelessonEntity", true);
				return relation;
			}
		}

		#endregion
	}
}
