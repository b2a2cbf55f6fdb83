/*
 * Converts strings into BaseClassEnum items by invoking a public method named Parse on the type
 * given to the constructor; any other input throws InvalidOperationException.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace SyleVel.Models
{
	/// <summary>
	/// Coverter to allow legacy XML to convert properly
	/// </summary>
	public class BaseClassEnumConverter : TypeConverter
	{
		private Type m_type;

		public BaseClassEnumConverter(Type type)
		{
			m_type = type;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
            if (value is string)
            {
				// Invoke wraps any exception thrown by Parse in a TargetInvocationException.
				return m_type.GetMethod("Parse").Invoke(null, new object[] { value as string });
            }
            

			throw new InvalidOperationException("Cannot convert Enum from non-string value.");
				
		}

	}

}
