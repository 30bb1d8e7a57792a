/*
 * Typed view over VW_CG2LG (class groups of a learn group) in the generated style (the first
 * commit lacks it): a DataTable whose columns are named like the field aliases a dynamic list
 * selects (TypedListDAO.GetMultiAsDataTable fills it), with typed rows.
 */
using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.TypedViewClasses
{
	/// <summary>Typed datatable for the view 'VwCg2Lg'.</summary>
	[Serializable]
	public partial class Cg2LgTypedView : TypedViewBase<Cg2LgRow>
	{
		/// <summary>CTor</summary>
		public Cg2LgTypedView() : base("Cg2Lg")
		{
			Columns.Add("Cgid", typeof(System.Int32));
			Columns.Add("Cgcode", typeof(System.String));
		}

		/// <summary>Creates a new row of this view's type.</summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new Cg2LgRow(builder);
		}
	}

	/// <summary>Typed datarow for the typed view 'Cg2Lg'.</summary>
	public partial class Cg2LgRow : DataRow
	{
		internal Cg2LgRow(DataRowBuilder builder) : base(builder)
		{
		}

		/// <summary>The class group id (CGID).</summary>
		public System.Int32 Cgid
		{
			get { return IsNull("Cgid") ? 0 : (System.Int32)this["Cgid"]; }
		}

		/// <summary>The class group code (CGCODE).</summary>
		public System.String Cgcode
		{
			get { return IsNull("Cgcode") ? string.Empty : (System.String)this["Cgcode"]; }
		}
	}
}
