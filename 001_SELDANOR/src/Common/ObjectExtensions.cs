using System;

namespace SELDANOR
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// The value as an int; a boxed int, a number or a numeric string.
		/// </summary>
		public static int ToInt(this object value)
		{
			return Convert.ToInt32(value);
		}
	}
}
