// Stand-in for the field classes of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses):
// EntityField2 (one field with its current and database value; with the SelfServicing operators
// field == value, field == field and field | SortOperator), EntityFields2 (an entity's set) and
// ResultsetFields (the select list of a dynamic list).
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A field of an adapter entity, or a field used in a filter, sort clause or select list.</summary>
	[Serializable]
#pragma warning disable 660, 661 // == builds a predicate; equality of fields stays reference equality
	public class EntityField2 : IEntityField2, IEntityField
	{
		private readonly IFieldInfo m_oInfo;

		public EntityField2(IFieldInfo fieldInfo)
		{
			m_oInfo = fieldInfo;
			ObjectAlias = string.Empty;
			Alias = fieldInfo.Name;
		}

		#region IFieldInfo
		public string Name { get { return m_oInfo.Name; } }
		public string ContainingObjectName { get { return m_oInfo.ContainingObjectName; } }
		public Type DataType { get { return m_oInfo.DataType; } }
		public bool IsPrimaryKey { get { return m_oInfo.IsPrimaryKey; } }
		public int FieldIndex { get { return m_oInfo.FieldIndex; } }
		#endregion

		public object CurrentValue { get; private set; }
		public object DbValue { get; private set; }
		public bool IsChanged { get; set; }
		public bool IsNull { get { return DbValue == null; } }
		public string ObjectAlias { get; set; }
		public string Alias { get; set; }
		public AggregateFunction AggregateFunctionToApply { get; set; }

		public void ForcedCurrentValueWrite(object value)
		{
			CurrentValue = value;
		}

		/// <summary>A value set by the program: becomes the current value and marks the field changed.</summary>
		internal void SetNewValue(object value)
		{
			CurrentValue = value;
			IsChanged = true;
		}

		/// <summary>A value read from the database: current and database value, not changed.</summary>
		internal void SetFetchedValue(object value)
		{
			CurrentValue = value;
			DbValue = value;
			IsChanged = false;
		}

		#region Operators (SelfServicing filter and sort syntax)
		public static FieldCompareValuePredicate operator ==(EntityField2 field, object value)
		{
			return new FieldCompareValuePredicate(field, ComparisonOperator.Equal, value);
		}

		public static FieldCompareValuePredicate operator !=(EntityField2 field, object value)
		{
			return new FieldCompareValuePredicate(field, ComparisonOperator.NotEqual, value);
		}

		public static FieldCompareExpressionPredicate operator ==(EntityField2 field, EntityField2 otherField)
		{
			return new FieldCompareExpressionPredicate(field, null, ComparisonOperator.Equal, new Expression(otherField));
		}

		public static FieldCompareExpressionPredicate operator !=(EntityField2 field, EntityField2 otherField)
		{
			return new FieldCompareExpressionPredicate(field, null, ComparisonOperator.NotEqual, new Expression(otherField));
		}

		public static ISortClause operator |(EntityField2 field, SortOperator sortOperator)
		{
			return new SortClause(field);
		}
		#endregion
	}
#pragma warning restore 660, 661

	/// <summary>The fields of one entity, addressed by index or name.</summary>
	[Serializable]
	public class EntityFields2 : IEntityFields2
	{
		private readonly IEntityField2[] m_oFields;
		private readonly Dictionary<string, int> m_oIndexes;

		public EntityFields2(int amountFields, IInheritanceInfoProvider inheritanceInfoProvider, Dictionary<string, int> fieldNameToIndexMapping)
		{
			m_oFields = new IEntityField2[amountFields];
			m_oIndexes = fieldNameToIndexMapping ?? new Dictionary<string, int>();
		}

		public IEntityField2 this[int index]
		{
			get { return m_oFields[index]; }
			set { m_oFields[index] = value; }
		}

		public IEntityField2 this[string name]
		{
			get
			{
				int iIndex;
				if(m_oIndexes.TryGetValue(name, out iIndex))
				{
					return m_oFields[iIndex];
				}
				return Array.Find(m_oFields, f => (f != null) && (f.Name == name));
			}
		}

		public int Count { get { return m_oFields.Length; } }

		public bool IsDirty { get; set; }

		public List<IEntityField2> PrimaryKeyFields
		{
			get { return new List<IEntityField2>(Array.FindAll(m_oFields, f => f.IsPrimaryKey)); }
		}

		public void AcceptChanges()
		{
			foreach(IEntityField2 oField in m_oFields)
			{
				((EntityField2)oField).SetFetchedValue(oField.CurrentValue);
			}
			IsDirty = false;
		}

		public IEnumerator GetEnumerator()
		{
			return m_oFields.GetEnumerator();
		}
	}

	/// <summary>The select list of a dynamic list (TypedListDAO.GetMultiAsDataTable): each field named by its alias.</summary>
	[Serializable]
	public class ResultsetFields : EntityFields2
	{
		public ResultsetFields(int amountOfFields) : base(amountOfFields, null, null)
		{
		}

		public void DefineField(IEntityField2 fieldToDefine, int indexInResultset, string alias)
		{
			fieldToDefine.Alias = alias;
			this[indexInResultset] = fieldToDefine;
		}
	}
}
