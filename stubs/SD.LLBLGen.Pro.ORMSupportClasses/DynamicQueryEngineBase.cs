// Stand-in for DynamicQueryEngineBase of the LLBLGen Pro runtime (SD.LLBLGen.Pro.ORMSupportClasses):
// turns fields, relations, predicates, sort clauses and group-by fields into SQL commands.
// Table and column names come from the persistence info registered per element name; values
// always go in as parameters. The provider-specific bits (command and parameter objects, row
// limits, sequences) are left to the subclass (DQE.Firebird.DynamicQueryEngine).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>What a SELECT asks for.</summary>
	internal sealed class SelectQuery
	{
		/// <summary>Select list, in order; the first field's entity is the FROM table when there are no relations.</summary>
		public IList<IEntityFieldCore> Fields;
		public IPredicate Filter;
		public IRelationCollection Relations;
		public ISortExpression Sorter;
		public IGroupByCollection GroupBy;
		public bool Distinct;
		public bool WithColumnAliases;
		public long MaxItems;
		public long ItemsToSkip;
	}

	public abstract class DynamicQueryEngineBase
	{
		/// <summary>The entities (element name, alias) a query or sub-query reads, with the enclosing query's.</summary>
		private sealed class Scope
		{
			public readonly Scope Outer;
			private readonly List<KeyValuePair<string, string>> m_oMembers = new List<KeyValuePair<string, string>>();

			public Scope(Scope outer)
			{
				Outer = outer;
			}

			public bool Has(string entityName, string alias)
			{
				return m_oMembers.Contains(new KeyValuePair<string, string>(entityName, alias));
			}

			public void Add(string entityName, string alias)
			{
				m_oMembers.Add(new KeyValuePair<string, string>(entityName, alias));
			}

			/// <summary>The alias an unaliased field of the entity refers to here ("" = the table name), or null if the entity is not read here.</summary>
			public string AliasFor(string entityName)
			{
				if(Has(entityName, string.Empty))
				{
					return string.Empty;
				}
				foreach(KeyValuePair<string, string> oMember in m_oMembers)
				{
					if(oMember.Key == entityName)
					{
						return oMember.Value;
					}
				}
				return null;
			}
		}

		/// <summary>Table and column mapping, set by the adapter that uses this engine.</summary>
		internal IPersistenceInfoProvider PersistenceInfoProvider { get; set; }

		#region Provider specifics
		protected abstract IDbCommand CreateCommand();
		/// <summary>A parameter of the provider's type dbType (for Firebird an (int)FbDbType).</summary>
		protected abstract IDataParameter CreateParameter(string name, int dbType, object value);
		/// <summary>Text after SELECT limiting the rows (empty for 0, 0).</summary>
		protected abstract string CreateRowLimitClause(long maxNumberOfItems, long itemsToSkip);
		/// <summary>A query returning the next value of the sequence.</summary>
		protected abstract string CreateSequenceQuery(string sequenceName);
		#endregion

		#region Commands
		internal IDbCommand CreateSelectCommand(SelectQuery query)
		{
			IDbCommand oCommand = CreateCommand();
			Scope oScope = new Scope(null);
			StringBuilder oSql = new StringBuilder("SELECT ");
			string strFrom = From(query.Fields[0].ContainingObjectName, query.Relations, oScope);
			oSql.Append(CreateRowLimitClause(query.MaxItems, query.ItemsToSkip));
			if(query.Distinct)
			{
				oSql.Append("DISTINCT ");
			}
			for(int i = 0; i < query.Fields.Count; i++)
			{
				oSql.Append((i > 0) ? ", " : string.Empty).Append(SelectColumn(query.Fields[i], oScope, query.WithColumnAliases));
			}
			oSql.Append(" FROM ").Append(strFrom);
			AppendWhere(oSql, query.Filter, oScope, oCommand);
			if((query.GroupBy != null) && (query.GroupBy.Count > 0))
			{
				oSql.Append(" GROUP BY ");
				for(int i = 0; i < query.GroupBy.Count; i++)
				{
					oSql.Append((i > 0) ? ", " : string.Empty).Append(Column(query.GroupBy[i], oScope));
				}
			}
			if((query.Sorter != null) && (query.Sorter.Count > 0))
			{
				oSql.Append(" ORDER BY ");
				for(int i = 0; i < query.Sorter.Count; i++)
				{
					ISortClause oClause = query.Sorter[i];
					oSql.Append((i > 0) ? ", " : string.Empty).Append(Column(oClause.FieldToSortCore, oScope)).Append(" ASC");
				}
			}
			oCommand.CommandText = oSql.ToString();
			return oCommand;
		}

		/// <summary>INSERT of the given fields of one entity (DEFAULT VALUES if there are none).</summary>
		internal IDbCommand CreateInsertCommand(string entityName, IList<IEntityFieldCore> fieldsToInsert)
		{
			IDbCommand oCommand = CreateCommand();
			if(fieldsToInsert.Count == 0)
			{
				oCommand.CommandText = "INSERT INTO " + TableName(entityName) + " DEFAULT VALUES";
				return oCommand;
			}
			StringBuilder oColumns = new StringBuilder();
			StringBuilder oValues = new StringBuilder();
			for(int i = 0; i < fieldsToInsert.Count; i++)
			{
				oColumns.Append((i > 0) ? ", " : string.Empty).Append(Quote(Info(fieldsToInsert[i]).SourceColumnName));
				oValues.Append((i > 0) ? ", " : string.Empty).Append(AddParameter(oCommand, fieldsToInsert[i], fieldsToInsert[i].CurrentValue));
			}
			oCommand.CommandText = "INSERT INTO " + TableName(entityName) + " (" + oColumns + ") VALUES (" + oValues + ")";
			return oCommand;
		}

		/// <summary>UPDATE of the given fields' current values in the rows the filter selects.</summary>
		internal IDbCommand CreateUpdateCommand(string entityName, IList<IEntityFieldCore> fieldsToUpdate, IPredicate filter)
		{
			IDbCommand oCommand = CreateCommand();
			StringBuilder oSql = new StringBuilder("UPDATE ").Append(TableName(entityName)).Append(" SET ");
			for(int i = 0; i < fieldsToUpdate.Count; i++)
			{
				oSql.Append((i > 0) ? ", " : string.Empty).Append(Quote(Info(fieldsToUpdate[i]).SourceColumnName))
					.Append(" = ").Append(AddParameter(oCommand, fieldsToUpdate[i], fieldsToUpdate[i].CurrentValue));
			}
			Scope oScope = new Scope(null);
			oScope.Add(entityName, string.Empty);
			AppendWhere(oSql, filter, oScope, oCommand);
			oCommand.CommandText = oSql.ToString();
			return oCommand;
		}

		internal IDbCommand CreateDeleteCommand(string entityName, IPredicate filter)
		{
			IDbCommand oCommand = CreateCommand();
			StringBuilder oSql = new StringBuilder("DELETE FROM ").Append(TableName(entityName));
			Scope oScope = new Scope(null);
			oScope.Add(entityName, string.Empty);
			AppendWhere(oSql, filter, oScope, oCommand);
			oCommand.CommandText = oSql.ToString();
			return oCommand;
		}

		internal IDbCommand CreateSequenceCommand(string sequenceName)
		{
			IDbCommand oCommand = CreateCommand();
			oCommand.CommandText = CreateSequenceQuery(sequenceName);
			return oCommand;
		}
		#endregion

		#region FROM and JOIN
		/// <summary>The FROM clause: the entity's table, or the start entity of the first relation followed by an INNER JOIN per relation, each joining the side not yet read.</summary>
		private string From(string entityName, IRelationCollection relations, Scope scope)
		{
			if((relations == null) || (relations.Count == 0))
			{
				scope.Add(entityName, string.Empty);
				return TableName(entityName);
			}
			StringBuilder oSql = new StringBuilder();
			for(int i = 0; i < relations.Count; i++)
			{
				IEntityRelation oRelation = relations[i];
				string strPkEntity = oRelation.GetPKEntityFieldCore(0).ContainingObjectName;
				string strFkEntity = oRelation.GetFKEntityFieldCore(0).ContainingObjectName;
				string strStart = oRelation.StartEntityIsPkSide ? strPkEntity : strFkEntity;
				string strEnd = oRelation.StartEntityIsPkSide ? strFkEntity : strPkEntity;
				string strStartAlias = oRelation.AliasStartEntity ?? string.Empty;
				string strEndAlias = oRelation.AliasEndEntity ?? string.Empty;
				if(i == 0)
				{
					oSql.Append(TableReference(strStart, strStartAlias));
					scope.Add(strStart, strStartAlias);
				}
				bool bJoinEnd = !scope.Has(strEnd, strEndAlias);
				if(!bJoinEnd && scope.Has(strStart, strStartAlias))
				{
					continue;
				}
				string strJoined = bJoinEnd ? strEnd : strStart;
				string strJoinedAlias = bJoinEnd ? strEndAlias : strStartAlias;
				scope.Add(strJoined, strJoinedAlias);
				oSql.Append(" INNER JOIN ").Append(TableReference(strJoined, strJoinedAlias)).Append(" ON ");
				string strPkQualifier = Qualifier(strPkEntity, oRelation.StartEntityIsPkSide ? strStartAlias : strEndAlias);
				string strFkQualifier = Qualifier(strFkEntity, oRelation.StartEntityIsPkSide ? strEndAlias : strStartAlias);
				for(int j = 0; j < oRelation.AmountFields; j++)
				{
					oSql.Append((j > 0) ? " AND " : string.Empty)
						.Append(strPkQualifier).Append('.').Append(Quote(Info(oRelation.GetPKEntityFieldCore(j)).SourceColumnName))
						.Append(" = ")
						.Append(strFkQualifier).Append('.').Append(Quote(Info(oRelation.GetFKEntityFieldCore(j)).SourceColumnName));
				}
			}
			return oSql.ToString();
		}

		private string TableReference(string entityName, string alias)
		{
			return string.IsNullOrEmpty(alias) ? TableName(entityName) : TableName(entityName) + " " + Quote(alias);
		}
		#endregion

		#region WHERE
		private void AppendWhere(StringBuilder sql, IPredicate filter, Scope scope, IDbCommand command)
		{
			string strWhere = Predicate(filter, scope, command);
			if(strWhere != null)
			{
				sql.Append(" WHERE ").Append(strWhere);
			}
		}

		/// <summary>SQL of a predicate, null for an empty one.</summary>
		private string Predicate(IPredicate predicate, Scope scope, IDbCommand command)
		{
			if(predicate == null)
			{
				return null;
			}
			string strSql;
			switch((PredicateType)predicate.InstanceType)
			{
				case PredicateType.PredicateExpression:
					strSql = Expression((IPredicateExpression)predicate, scope, command);
					if(strSql == null)
					{
						return null;
					}
					break;
				case PredicateType.FieldCompareValuePredicate:
					FieldCompareValuePredicate oValue = (FieldCompareValuePredicate)predicate;
					string strColumn = oValue.CaseSensitiveCollation ? "UPPER(" + Column(oValue.FieldCore, scope) + ")" : Column(oValue.FieldCore, scope);
					if((oValue.Value == null) || (oValue.Value is DBNull))
					{
						strSql = strColumn + ((oValue.Operator == ComparisonOperator.NotEqual) ? " IS NOT NULL" : " IS NULL");
					}
					else
					{
						strSql = strColumn + Operator(oValue.Operator) + AddParameter(command, oValue.FieldCore, oValue.Value);
					}
					break;
				case PredicateType.FieldCompareRangePredicate:
					FieldCompareRangePredicate oRange = (FieldCompareRangePredicate)predicate;
					if(oRange.Values.Count == 0)
					{
						strSql = "1 = 0";
						break;
					}
					StringBuilder oList = new StringBuilder();
					foreach(object oItem in oRange.Values)
					{
						oList.Append((oList.Length > 0) ? ", " : string.Empty).Append(AddParameter(command, oRange.FieldCore, oItem));
					}
					strSql = Column(oRange.FieldCore, scope) + " IN (" + oList + ")";
					break;
				case PredicateType.FieldLikePredicate:
					FieldLikePredicate oLike = (FieldLikePredicate)predicate;
					// the pattern may be longer than the column, so it is not typed by the column
					strSql = (oLike.CaseSensitiveCollation ? "UPPER(" + Column(oLike.FieldCore, scope) + ")" : Column(oLike.FieldCore, scope))
						+ " LIKE CAST(" + AddParameter(command, oLike.FieldCore, oLike.Pattern) + " AS VARCHAR(" + Math.Max(1, (oLike.Pattern ?? string.Empty).Length) + "))";
					break;
				case PredicateType.FieldCompareNullPredicate:
					strSql = Column(((FieldCompareNullPredicate)predicate).FieldCore, scope) + " IS NULL";
					break;
				case PredicateType.FieldCompareExpressionPredicate:
					FieldCompareExpressionPredicate oFieldField = (FieldCompareExpressionPredicate)predicate;
					strSql = Column(oFieldField.FieldCore, scope) + Operator(oFieldField.Operator) + Column(oFieldField.ExpressionToCompareWith.FieldCore, scope);
					break;
				case PredicateType.FieldCompareSetPredicate:
					FieldCompareSetPredicate oSet = (FieldCompareSetPredicate)predicate;
					string strSubQuery = SubQuery(oSet, scope, command);
					strSql = (oSet.OperatorToUse == SetOperator.Exist)
						? "EXISTS (" + strSubQuery + ")"
						: Column(oSet.FieldCore, scope) + " IN (" + strSubQuery + ")";
					break;
				default:
					throw new NotSupportedException("Predicate type " + (PredicateType)predicate.InstanceType + " is not supported.");
			}
			return predicate.Negate ? "NOT (" + strSql + ")" : strSql;
		}

		/// <summary>"(a AND b OR c)" in the order added; null if the expression holds nothing.</summary>
		private string Expression(IPredicateExpression expression, Scope scope, IDbCommand command)
		{
			StringBuilder oSql = new StringBuilder();
			string strOperator = " AND ";
			for(int i = 0; i < expression.Count; i++)
			{
				IPredicateExpressionElement oElement = expression[i];
				if(oElement.Type == PredicateExpressionElementType.Operator)
				{
					strOperator = ((PredicateExpressionOperator)oElement.Contents == PredicateExpressionOperator.Or) ? " OR " : " AND ";
					continue;
				}
				string strPart = Predicate(oElement.Contents as IPredicate, scope, command);
				if(strPart != null)
				{
					oSql.Append((oSql.Length > 0) ? strOperator : string.Empty).Append(strPart);
				}
			}
			return (oSql.Length == 0) ? null : "(" + oSql + ")";
		}

		/// <summary>SELECT setField FROM ... WHERE ...; fields of the enclosing query's entities refer to the enclosing query.</summary>
		private string SubQuery(FieldCompareSetPredicate predicate, Scope outer, IDbCommand command)
		{
			Scope oScope = new Scope(outer);
			StringBuilder oSql = new StringBuilder("SELECT ");
			string strFrom = From(predicate.SetFieldCore.ContainingObjectName, predicate.SetRelations, oScope);
			oSql.Append(Column(predicate.SetFieldCore, oScope)).Append(" FROM ").Append(strFrom);
			AppendWhere(oSql, predicate.SetFilterAsPredicateExpression, oScope, command);
			return oSql.ToString();
		}

		private static string Operator(ComparisonOperator comparisonOperator)
		{
			switch(comparisonOperator)
			{
				case ComparisonOperator.Equal: return " = ";
				case ComparisonOperator.GreaterEqual: return " >= ";
				case ComparisonOperator.GreaterThan: return " > ";
				case ComparisonOperator.LessEqual: return " <= ";
				case ComparisonOperator.LesserThan: return " < ";
				default: return " <> ";
			}
		}

		/// <summary>Adds the value as a parameter typed like the field's column (an enum as its number, a value of another type through the mapping's type converter); returns its name.</summary>
		private string AddParameter(IDbCommand command, IEntityFieldCore field, object value)
		{
			IFieldPersistenceInfo oInfo = Info(field);
			if(value is Enum)
			{
				value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
			}
			else if((oInfo.TypeConverterToUse != null) && (value != null) && !(value is DBNull) && (value.GetType() != oInfo.ActualDotNetType))
			{
				value = oInfo.TypeConverterToUse.ConvertTo(null, CultureInfo.InvariantCulture, value, oInfo.ActualDotNetType);
			}
			string strName = "@p" + command.Parameters.Count;
			command.Parameters.Add(CreateParameter(strName, oInfo.SourceColumnDbType, value));
			return strName;
		}
		#endregion

		#region Names
		private IFieldPersistenceInfo Info(IEntityFieldCore field)
		{
			return PersistenceInfoProvider.GetFieldPersistenceInfo(field.ContainingObjectName, field.Name);
		}

		private string TableName(string entityName)
		{
			return Quote(PersistenceInfoProvider.GetAllFieldPersistenceInfos(entityName)[0].SourceObjectName);
		}

		/// <summary>What a column of the entity read under alias is prefixed with: the quoted alias, or the table name.</summary>
		private string Qualifier(string entityName, string alias)
		{
			return string.IsNullOrEmpty(alias) ? TableName(entityName) : Quote(alias);
		}

		/// <summary>The qualified column of a field: its own alias, else the innermost query that reads its entity.</summary>
		private string Column(IEntityFieldCore field, Scope scope)
		{
			string strAlias = string.IsNullOrEmpty(field.ObjectAlias) ? null : field.ObjectAlias;
			for(Scope oScope = scope; (strAlias == null) && (oScope != null); oScope = oScope.Outer)
			{
				strAlias = oScope.AliasFor(field.ContainingObjectName);
			}
			return Qualifier(field.ContainingObjectName, strAlias) + "." + Quote(Info(field).SourceColumnName);
		}

		private string SelectColumn(IEntityFieldCore field, Scope scope, bool withColumnAlias)
		{
			string strColumn;
			switch(field.AggregateFunctionToApply)
			{
				case AggregateFunction.Count:
					strColumn = "COUNT(" + Column(field, scope) + ")";
					break;
				case AggregateFunction.CountRow:
					strColumn = "COUNT(*)";
					break;
				default:
					strColumn = Column(field, scope);
					break;
			}
			return (withColumnAlias && !string.IsNullOrEmpty(field.Alias)) ? strColumn + " AS " + Quote(field.Alias) : strColumn;
		}

		private static string Quote(string identifier)
		{
			return "\"" + identifier.Replace("\"", "\"\"") + "\"";
		}
		#endregion
	}
}
