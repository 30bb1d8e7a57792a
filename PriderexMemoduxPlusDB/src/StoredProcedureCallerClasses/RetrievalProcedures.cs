/*
 * Callers of the database's selectable stored procedures in the generated SelfServicing style (the
 * first commit lacks them): each method passes its arguments as parameters to the procedure of
 * the same name (ProcXxxYyy -> PROC_XXX_YYY) and returns all rows it yields as a DataTable. The
 * call goes through DataAccessAdapter.CallRetrievalStoredProcedure on the database DbUtils names;
 * the provider runs a stored procedure command that returns rows as SELECT * FROM PROC_X(...).
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Priderex.MemoduxPlus.DB.DatabaseSpecific;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.DB.StoredProcedureCallerClasses
{
	/// <summary>Class which contains the static logic to execute retrieval stored procedures in the database.</summary>
	public static partial class RetrievalProcedures
	{
		/// <summary>Calls stored procedure 'PROC_SCOPEFORLESSON': subject/thing fields (ID, NAME) of the given type for lesson and series.</summary>
		public static DataTable ProcScopeforlesson(System.Int32 lesson, System.Int32 type, System.String seriescode)
		{
			return Call("PROC_SCOPEFORLESSON", Integer("@LESSON", lesson), Integer("@TYPE", type), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_WORDFAMILYFORLESSON': word families (ID, NAME).</summary>
		public static DataTable ProcWordfamilyforlesson(System.Int32 lesson, System.String seriescode)
		{
			return Call("PROC_WORDFAMILYFORLESSON", Integer("@LESSON", lesson), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_GENDERFORLESSON': genders (ID, NAME).</summary>
		public static DataTable ProcGenderforlesson(System.Int32 lesson, System.String seriescode)
		{
			return Call("PROC_GENDERFORLESSON", Integer("@LESSON", lesson), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_PERFECTFORLESSON': perfect formations (ID, NAME).</summary>
		public static DataTable ProcPerfectforlesson(System.Int32 lesson, System.String seriescode)
		{
			return Call("PROC_PERFECTFORLESSON", Integer("@LESSON", lesson), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_PREFIXFORLESSON': prefixes (ID, NAME).</summary>
		public static DataTable ProcPrefixforlesson(System.Int32 lesson, System.String seriescode)
		{
			return Call("PROC_PREFIXFORLESSON", Integer("@LESSON", lesson), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_SIMPLEXFORLESSON': base words (ID, WORD).</summary>
		public static DataTable ProcSimplexforlesson(System.Int32 lesson, System.String seriescode)
		{
			return Call("PROC_SIMPLEXFORLESSON", Integer("@LESSON", lesson), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_SUFFIXFORLESSON': suffixes (ID, NAME).</summary>
		public static DataTable ProcSuffixforlesson(System.Int32 lesson, System.String seriescode)
		{
			return Call("PROC_SUFFIXFORLESSON", Integer("@LESSON", lesson), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_WORDKINDFORLESSON': word kinds (ID, DESCRIPTION).</summary>
		public static DataTable ProcWordkindforlesson(System.Int32 lesson, System.String seriescode)
		{
			return Call("PROC_WORDKINDFORLESSON", Integer("@LESSON", lesson), VarChar("@SERIESCODE", seriescode));
		}

		/// <summary>Calls stored procedure 'PROC_GRAMMAR_PAGE_COUNT': one row OUT_COUNT (at most cap).</summary>
		public static DataTable ProcGrammarPageCount(System.Int32 lesson, System.String wordclass, System.String seriescode, System.Int32 cap)
		{
			return Call("PROC_GRAMMAR_PAGE_COUNT", Integer("@LESSON", lesson), VarChar("@WORDCLASS", wordclass), VarChar("@SERIESCODE", seriescode),
				Integer("@CAP", cap));
		}

		/// <summary>Calls stored procedure 'PROC_GRAMMAR_FORMVALUE_COUNT': one row OUT_COUNT (at most cap); '#empty#' = no restriction.</summary>
		public static DataTable ProcGrammarFormvalueCount(System.Int32 maxlesson, System.String wordclass, System.String seriescode, System.Int32 cap,
			System.String formvalue, System.String subform, System.String form)
		{
			return Call("PROC_GRAMMAR_FORMVALUE_COUNT", Integer("@MAXLESSON", maxlesson), VarChar("@WORDCLASS", wordclass), VarChar("@SERIESCODE", seriescode),
				Integer("@CAP", cap), VarChar("@FORMVALUE", formvalue), VarChar("@SUBFORM", subform), VarChar("@FORM", form));
		}

		/// <summary>Calls stored procedure 'PROC_ARENA_COIN_COUNT': one row OUT_COUNT (at most cap).</summary>
		public static DataTable ProcArenaCoinCount(System.Int32 lesson, System.String wordclass, System.String seriescode, System.Int32 cap,
			System.String wordform, System.String nextwordform)
		{
			return Call("PROC_ARENA_COIN_COUNT", Integer("@LESSON", lesson), VarChar("@WORDCLASS", wordclass), VarChar("@SERIESCODE", seriescode),
				Integer("@CAP", cap), VarChar("@WORDFORM", wordform), VarChar("@NEXTWORDFORM", nextwordform));
		}

		/// <summary>Runs the procedure with the parameters in declaration order; all rows it returns.</summary>
		private static DataTable Call(string storedProcedureToCall, params FbParameter[] parameters)
		{
			DataTable toReturn = new DataTable(storedProcedureToCall);
			using(DataAccessAdapter adapter = new DataAccessAdapter(DbUtils.ActualConnectionString))
			{
				adapter.CallRetrievalStoredProcedure(storedProcedureToCall, parameters, toReturn);
			}
			return toReturn;
		}

		private static FbParameter Integer(string name, System.Int32 value)
		{
			FbParameter parameter = new FbParameter(name, FbDbType.Integer);
			parameter.Value = value;
			return parameter;
		}

		private static FbParameter VarChar(string name, System.String value)
		{
			FbParameter parameter = new FbParameter(name, FbDbType.VarChar);
			parameter.Value = (object)value ?? DBNull.Value;
			return parameter;
		}
	}
}
