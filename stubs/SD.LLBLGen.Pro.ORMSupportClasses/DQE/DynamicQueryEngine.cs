// Stand-in for SD.LLBLGen.Pro.DQE.Firebird.DynamicQueryEngine (the LLBLGen Pro Firebird query
// engine): the Firebird-specific parts of the SQL that DynamicQueryEngineBase builds.
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.DQE.Firebird
{
	public class DynamicQueryEngine : DynamicQueryEngineBase
	{
		public DynamicQueryEngine()
		{
		}

		protected override IDbCommand CreateCommand()
		{
			return new FbCommand();
		}

		protected override IDataParameter CreateParameter(string name, int dbType, object value)
		{
			FbParameter oParameter = new FbParameter(name, (FbDbType)dbType);
			oParameter.Value = value ?? DBNull.Value;
			return oParameter;
		}

		/// <summary>SELECT FIRST n SKIP m ...</summary>
		protected override string CreateRowLimitClause(long maxNumberOfItems, long itemsToSkip)
		{
			return ((maxNumberOfItems > 0) ? "FIRST " + maxNumberOfItems + " " : string.Empty)
				+ ((itemsToSkip > 0) ? "SKIP " + itemsToSkip + " " : string.Empty);
		}

		protected override string CreateSequenceQuery(string sequenceName)
		{
			return "SELECT GEN_ID(" + sequenceName + ", 1) FROM RDB$DATABASE";
		}
	}
}
