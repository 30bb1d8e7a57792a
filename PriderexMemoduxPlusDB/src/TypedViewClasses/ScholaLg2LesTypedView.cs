/*
 * Typed view over VW_SCHOLA_LG2LES (learn groups with their word class) in the generated style
 * (the first commit lacks it): a DataTable whose columns are named like the field aliases a
 * dynamic list selects (TypedListDAO.GetMultiAsDataTable fills it), with typed rows.
 */
using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.TypedViewClasses
{
	/// <summary>Typed datatable for the view 'VwScholaLg2Les'.</summary>
	[Serializable]
	public partial class ScholaLg2LesTypedView : TypedViewBase<ScholaLg2LesRow>
	{
		/// <summary>CTor</summary>
		public ScholaLg2LesTypedView() : base("ScholaLg2Les")
		{
			Columns.Add("Lgid", typeof(System.Int32));
			Columns.Add("Title", typeof(System.String));
			Columns.Add("Wcid", typeof(System.Int32));
			Columns.Add("Wcname", typeof(System.String));
		}

		/// <summary>Creates a new row of this view's type.</summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new ScholaLg2LesRow(builder);
		}
	}

	/// <summary>Typed datarow for the typed view 'ScholaLg2Les'.</summary>
	public partial class ScholaLg2LesRow : DataRow
	{
		internal ScholaLg2LesRow(DataRowBuilder builder) : base(builder)
		{
		}

		/// <summary>The learn group id (LGID).</summary>
		public System.Int32 Lgid
		{
			get { return IsNull("Lgid") ? 0 : (System.Int32)this["Lgid"]; }
		}

		/// <summary>The learn group title (TITLE).</summary>
		public System.String Title
		{
			get { return IsNull("Title") ? string.Empty : (System.String)this["Title"]; }
		}

		/// <summary>The word class id (WCID).</summary>
		public System.Int32 Wcid
		{
			get { return IsNull("Wcid") ? 0 : (System.Int32)this["Wcid"]; }
		}

		/// <summary>The word class name (WCNAME).</summary>
		public System.String Wcname
		{
			get { return IsNull("Wcname") ? string.Empty : (System.String)this["Wcname"]; }
		}
	}
}
