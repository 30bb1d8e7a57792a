/*
 * General database utility of the generated SelfServicing layer (the first commit lacks it): holds
 * the connection string the program sets at start-up and hands the runtime the factory for the
 * adapters its SelfServicing calls (Save, GetMulti, Transaction, ...) run on.
 */
using System;
using Priderex.MemoduxPlus.DB.DatabaseSpecific;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.HelperClasses
{
	/// <summary>General utility methods used for SelfServicing database access.</summary>
	public static class DbUtils
	{
		private static string _actualConnectionString;

		/// <summary>The connection string to use; setting it points every SelfServicing call at that database.</summary>
		public static string ActualConnectionString
		{
			get { return _actualConnectionString; }
			set
			{
				_actualConnectionString = value;
				DataAccessAdapterProvider.CreateAdapter = () => new DataAccessAdapter(value);
			}
		}
	}
}
