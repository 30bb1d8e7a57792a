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
		/// <summary>True for the numeric types a column value can have.</summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return IsNumeric(sourceType) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>True for the numeric types a parameter value can have.</summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return IsNumeric(destinationType) || base.CanConvertTo(context, destinationType);
		}

		/// <summary>Converts a column value to bool: any non-zero number is true.</summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if(value == null || value is DBNull)
			{
				return null;
			}
			if(value is bool)
			{
				return value;
			}
			return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0m;
		}

		/// <summary>Converts a bool to the numeric destination type: true is 1, false is 0.</summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if(value == null || value is DBNull)
			{
				return null;
			}
			if(IsNumeric(destinationType))
			{
				return Convert.ChangeType(Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? 1 : 0, destinationType, CultureInfo.InvariantCulture);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>True for the integral and decimal types.</summary>
		private static bool IsNumeric(Type type)
		{
			return type == typeof(short) || type == typeof(int) || type == typeof(long) || type == typeof(decimal);
		}
	}
}
