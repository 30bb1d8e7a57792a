// Stand-in for the enums of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses) that the
// generated DB layer uses.
namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Kind of a relation between two entities, seen from the start entity.</summary>
	public enum RelationType { OneToMany, ManyToOne, ManyToMany }

	/// <summary>Join to use for a relation; the generated code asks for None: an INNER JOIN.</summary>
	public enum JoinHint { None }

	/// <summary>Operator of a field/value comparison.</summary>
	public enum ComparisonOperator { Equal, GreaterEqual, GreaterThan, LessEqual, LesserThan, NotEqual }

	/// <summary>Kind of sub-query test of a FieldCompareSetPredicate.</summary>
	public enum SetOperator { In, Exist }

	/// <summary>Direction of a sort clause (the program only sorts ascending).</summary>
	public enum SortOperator { Ascending }

	/// <summary>Aggregate applied to a field in a select list: COUNT(field) or COUNT(*).</summary>
	public enum AggregateFunction { None, Count, CountRow }

	/// <summary>Kind of a predicate, returned by IPredicate.InstanceType.</summary>
	public enum PredicateType
	{
		Undefined, PredicateExpression, FieldBetweenPredicate, FieldCompareNullPredicate, FieldCompareValuePredicate,
		FieldLikePredicate, FieldCompareRangePredicate, FieldCompareExpressionPredicate, FieldFullTextSearchPredicate,
		FieldCompareSetPredicate
	}

	/// <summary>Kind of an element of a predicate expression.</summary>
	public enum PredicateExpressionElementType { Predicate, Operator }

	/// <summary>Operator joining an element to the ones before it.</summary>
	public enum PredicateExpressionOperator { And, Or }

	/// <summary>Inheritance hierarchy kind of an entity (the project's entities have none).</summary>
	public enum InheritanceHierarchyType { None }
}
