// Stand-in for the predicate, sort and group-by classes of the LLBLGen Pro runtime
// (SD.LLBLGen.Pro.ORMSupportClasses). They only hold their arguments; DynamicQueryEngineBase turns
// them into SQL. The field predicates have the constructors that the generated code (field,
// persistence info, ...) and the program (SelfServicing: field, ...) call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	#region Predicate expression
	/// <summary>Base of all predicates.</summary>
	[Serializable]
	public abstract class Predicate : IPredicate
	{
		protected Predicate(PredicateType predicateType)
		{
			InstanceType = (int)predicateType;
		}

		public int InstanceType { get; private set; }
		public bool Negate { get; set; }
	}

	[Serializable]
	public class PredicateExpressionElement : IPredicateExpressionElement
	{
		public PredicateExpressionElement(PredicateExpressionElementType type, object contents)
		{
			Type = type;
			Contents = contents;
		}

		public PredicateExpressionElementType Type { get; private set; }
		public object Contents { get; private set; }
	}

	/// <summary>Predicates joined with AND / OR, in the order added; rendered in parentheses.</summary>
	[Serializable]
	public class PredicateExpression : Predicate, IPredicateExpression
	{
		private readonly List<IPredicateExpressionElement> m_oElements = new List<IPredicateExpressionElement>();

		public PredicateExpression() : base(PredicateType.PredicateExpression)
		{
		}

		public PredicateExpression(IPredicate predicateToAdd) : this()
		{
			Add(predicateToAdd);
		}

		public IPredicateExpression Add(IPredicate predicateToAdd)
		{
			return AddWithAnd(predicateToAdd);
		}

		public IPredicateExpression AddWithAnd(IPredicate predicateToAdd)
		{
			return AddElement(PredicateExpressionOperator.And, predicateToAdd);
		}

		public IPredicateExpression AddWithOr(IPredicate predicateToAdd)
		{
			return AddElement(PredicateExpressionOperator.Or, predicateToAdd);
		}

		public int Count { get { return m_oElements.Count; } }

		public IPredicateExpressionElement this[int index] { get { return m_oElements[index]; } }

		private IPredicateExpression AddElement(PredicateExpressionOperator operatorToUse, IPredicate predicateToAdd)
		{
			if(predicateToAdd != null)
			{
				if(m_oElements.Count > 0)
				{
					m_oElements.Add(new PredicateExpressionElement(PredicateExpressionElementType.Operator, operatorToUse));
				}
				m_oElements.Add(new PredicateExpressionElement(PredicateExpressionElementType.Predicate, predicateToAdd));
			}
			return this;
		}
	}
	#endregion

	#region Field predicates
	/// <summary>Base of the predicates on one field.</summary>
	[Serializable]
	public abstract class FieldPredicate : Predicate
	{
		protected FieldPredicate(PredicateType predicateType, IEntityFieldCore field, IFieldPersistenceInfo persistenceInfo, bool negate)
			: base(predicateType)
		{
			FieldCore = field;
			PersistenceInfo = persistenceInfo;
			Negate = negate;
		}

		public IEntityFieldCore FieldCore { get; private set; }
		public IFieldPersistenceInfo PersistenceInfo { get; set; }
	}

	/// <summary>field op value; value null gives IS [NOT] NULL.</summary>
	[Serializable]
	public class FieldCompareValuePredicate : FieldPredicate
	{
		/// <summary>Compares with the field's current value.</summary>
		public FieldCompareValuePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator)
			: this(field, persistenceInfo, comparisonOperator, field.CurrentValue)
		{
		}

		public FieldCompareValuePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value)
			: this((IEntityFieldCore)field, persistenceInfo, comparisonOperator, value)
		{
		}

		/// <summary>Compares the field as read under objectAlias (an alias given to its entity in the relations).</summary>
		public FieldCompareValuePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value, string objectAlias)
			: this(field, persistenceInfo, comparisonOperator, value)
		{
			field.ObjectAlias = objectAlias;
		}

		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator comparisonOperator, object value)
			: this(field, null, comparisonOperator, value)
		{
		}

		private FieldCompareValuePredicate(IEntityFieldCore field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value)
			: base(PredicateType.FieldCompareValuePredicate, field, persistenceInfo, false)
		{
			Operator = comparisonOperator;
			Value = value;
		}

		public ComparisonOperator Operator { get; private set; }
		public object Value { get; private set; }
		/// <summary>Compares UPPER(field) with the value (the callers pass upper-case values).</summary>
		public bool CaseSensitiveCollation { get; set; }
	}

	/// <summary>field IN (values); nested collections among the values are flattened.</summary>
	[Serializable]
	public class FieldCompareRangePredicate : FieldPredicate
	{
		public FieldCompareRangePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, params object[] values)
			: base(PredicateType.FieldCompareRangePredicate, field, persistenceInfo, false)
		{
			Flatten(values, Values);
		}

		/// <summary>An int[] or List&lt;int&gt; of values.</summary>
		public FieldCompareRangePredicate(IEntityField field, ICollection values)
			: base(PredicateType.FieldCompareRangePredicate, field, null, false)
		{
			Flatten(values, Values);
		}

		/// <summary>A string[], or values with nested collections.</summary>
		public FieldCompareRangePredicate(IEntityField field, params object[] values)
			: base(PredicateType.FieldCompareRangePredicate, field, null, false)
		{
			Flatten(values, Values);
		}

		private readonly List<object> m_oValues = new List<object>();

		public List<object> Values { get { return m_oValues; } }

		private static void Flatten(IEnumerable values, List<object> target)
		{
			foreach(object oValue in values)
			{
				if((oValue is IEnumerable) && !(oValue is string))
				{
					Flatten((IEnumerable)oValue, target);
				}
				else
				{
					target.Add(oValue);
				}
			}
		}
	}

	/// <summary>field [NOT] LIKE pattern.</summary>
	[Serializable]
	public class FieldLikePredicate : FieldPredicate
	{
		public FieldLikePredicate(IEntityField field, string pattern)
			: this(field, pattern, false)
		{
		}

		public FieldLikePredicate(IEntityField field, string pattern, bool negate)
			: base(PredicateType.FieldLikePredicate, field, null, negate)
		{
			Pattern = pattern;
		}

		public string Pattern { get; private set; }
		/// <summary>Compares UPPER(field) with the pattern.</summary>
		public bool CaseSensitiveCollation { get; set; }
	}

	/// <summary>field IS [NOT] NULL.</summary>
	[Serializable]
	public class FieldCompareNullPredicate : FieldPredicate
	{
		public FieldCompareNullPredicate(IEntityField field)
			: this(field, false)
		{
		}

		public FieldCompareNullPredicate(IEntityField field, bool negate)
			: base(PredicateType.FieldCompareNullPredicate, field, null, negate)
		{
		}
	}

	/// <summary>field BETWEEN begin AND end: nobody filters so; the class exists for the generated code's type switch.</summary>
	[Serializable]
	public class FieldBetweenPredicate : FieldPredicate
	{
		private FieldBetweenPredicate() : base(PredicateType.FieldBetweenPredicate, null, null, false)
		{
		}

		public bool BeginIsField { get; private set; }
		public bool EndIsField { get; private set; }
		public IEntityFieldCore FieldBeginCore { get; private set; }
		public IEntityFieldCore FieldEndCore { get; private set; }
		public IFieldPersistenceInfo PersistenceInfoBegin { get; set; }
		public IFieldPersistenceInfo PersistenceInfoEnd { get; set; }
	}

	/// <summary>The other side of a field-to-field comparison.</summary>
	[Serializable]
	public class Expression : IExpression
	{
		public Expression(IEntityFieldCore field)
		{
			FieldCore = field;
		}

		public IEntityFieldCore FieldCore { get; private set; }
	}

	/// <summary>field op other field (through an Expression).</summary>
	[Serializable]
	public class FieldCompareExpressionPredicate : FieldPredicate
	{
		public FieldCompareExpressionPredicate(IEntityFieldCore field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, IExpression expressionToCompareWith)
			: base(PredicateType.FieldCompareExpressionPredicate, field, persistenceInfo, false)
		{
			Operator = comparisonOperator;
			ExpressionToCompareWith = expressionToCompareWith;
		}

		public ComparisonOperator Operator { get; private set; }
		public IExpression ExpressionToCompareWith { get; private set; }
	}

	/// <summary>Full text search: Firebird has none; the class exists for the generated code's type switch.</summary>
	[Serializable]
	public class FieldFullTextSearchPredicate : FieldPredicate
	{
		private FieldFullTextSearchPredicate() : base(PredicateType.FieldFullTextSearchPredicate, null, null, false)
		{
		}
	}

	/// <summary>field [NOT] IN (SELECT setField ...) or [NOT] EXISTS (SELECT setField ...); the sub-query has its own filter and relations and may refer to the outer query's tables.</summary>
	[Serializable]
	public class FieldCompareSetPredicate : Predicate
	{
		public FieldCompareSetPredicate(IEntityFieldCore field, IFieldPersistenceInfo persistenceInfoField, IEntityFieldCore setField,
			IFieldPersistenceInfo persistenceInfoSetField, SetOperator operatorToUse, IPredicate filter, IRelationCollection relations, bool negate)
			: base(PredicateType.FieldCompareSetPredicate)
		{
			FieldCore = field;
			PersistenceInfoField = persistenceInfoField;
			SetFieldCore = setField;
			PersistenceInfoSetField = persistenceInfoSetField;
			OperatorToUse = operatorToUse;
			SetFilterAsPredicateExpression = (filter as IPredicateExpression) ?? ((filter == null) ? null : new PredicateExpression(filter));
			SetRelations = relations;
			Negate = negate;
		}

		public FieldCompareSetPredicate(IEntityField field, IEntityField setField, SetOperator operatorToUse, IPredicate filter, IRelationCollection relations)
			: this(field, setField, operatorToUse, filter, relations, false)
		{
		}

		public FieldCompareSetPredicate(IEntityField field, IEntityField setField, SetOperator operatorToUse, IPredicate filter, IRelationCollection relations, bool negate)
			: this(field, null, setField, null, operatorToUse, filter, relations, negate)
		{
		}

		/// <summary>The outer field; null with SetOperator.Exist.</summary>
		public IEntityFieldCore FieldCore { get; private set; }
		public IEntityFieldCore SetFieldCore { get; private set; }
		public IFieldPersistenceInfo PersistenceInfoField { get; set; }
		public IFieldPersistenceInfo PersistenceInfoSetField { get; set; }
		public SetOperator OperatorToUse { get; private set; }
		public IPredicateExpression SetFilterAsPredicateExpression { get; private set; }
		public IRelationCollection SetRelations { get; private set; }
		/// <summary>Not used for sub-queries (always null).</summary>
		public ISortExpression SetSorter { get { return null; } }
		/// <summary>Not used for sub-queries (always null).</summary>
		public IGroupByCollection GroupByClause { get { return null; } }
	}
	#endregion

	#region Sorting and grouping
	[Serializable]
	public class SortClause : ISortClause
	{
		/// <summary>Ascending (the only SortOperator).</summary>
		public SortClause(IEntityFieldCore fieldToSort)
		{
			FieldToSortCore = fieldToSort;
		}

		public IEntityFieldCore FieldToSortCore { get; private set; }
	}

	[Serializable]
	public class SortExpression : ISortExpression
	{
		private readonly List<ISortClause> m_oClauses = new List<ISortClause>();

		public SortExpression(ISortClause clause)
		{
			m_oClauses.Add(clause);
		}

		public int Count { get { return m_oClauses.Count; } }
		public ISortClause this[int index] { get { return m_oClauses[index]; } }

		public IEnumerator GetEnumerator()
		{
			return m_oClauses.GetEnumerator();
		}
	}

	[Serializable]
	public class GroupByCollection : IGroupByCollection
	{
		private readonly List<IEntityFieldCore> m_oFields = new List<IEntityFieldCore>();

		public int Count { get { return m_oFields.Count; } }
		public IEntityFieldCore this[int index] { get { return m_oFields[index]; } }

		public void Add(IEntityFieldCore field)
		{
			m_oFields.Add(field);
		}

		public IEnumerator GetEnumerator()
		{
			return m_oFields.GetEnumerator();
		}
	}
	#endregion
}
