/*
 * Stand-in for LLBLGen Pro's type converter of the same name (shipped with the designer, not with
 * the runtime): maps a .NET bool field onto a numeric column, because the database keeps truth
 * values as INTEGER 0/1. The project's PersistenceInfoProviderCore passes it for the bool
 * fields; the runtime converts a column value with ConvertFrom (non-zero = true) and a field value
 * for a parameter with ConvertTo (true = 1, false = 0).
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace SD.LLBLGen.Pro.TypeConverters
{
	/// <summary>Converts between bool and the numeric value stored in the database.</summary>
	public class BooleanNumericConverter : TypeConverter
	{
		/// <summary>Converts a column value (a number, never NULL: the runtime passes NULL on as it is) to bool: any non-zero number is true.</summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0m;
		}

		/// <summary>Converts a bool (never NULL) to the numeric destination type (the mappings name Int32): true is 1, false is 0.</summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return Convert.ChangeType(Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? 1 : 0, destinationType, CultureInfo.InvariantCulture);
		}
	}
}
