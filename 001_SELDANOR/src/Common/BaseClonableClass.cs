using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace SELDANOR.Common
{
	/// <summary>
	/// Settings and data objects that copy themselves deeply: Clone copies every field, and every
	/// object the fields hold that belongs to this add-in, or is an array or a collection, is
	/// copied too (an object reached twice is copied once). Objects of other libraries (the
	/// editor's objects, windows, fonts) are shared with the copy, and event handlers are not
	/// carried over.
	/// </summary>
	[Serializable]
	public abstract class BaseClonableClass : ICloneable
	{
		public virtual object Clone()
		{
			return Copy(this, new Dictionary<object, object>(ReferenceComparer.Instance));
		}

		private static object Copy(object source, Dictionary<object, object> copies)
		{
			if (source == null)
				return null;
			Type type = source.GetType();
			if (type.IsPrimitive || type.IsEnum || source is string || source is Delegate || !IsCopied(type))
				return source;
			object copy;
			if (copies.TryGetValue(source, out copy))
				return copy;
			var array = source as Array;
			if (array != null)
			{
				var arrayCopy = (Array)array.Clone();
				copies[source] = arrayCopy;
				if (!type.GetElementType().IsPrimitive)
				{
					var index = new int[array.Rank];
					CopyElements(array, arrayCopy, 0, index, copies);
				}
				return arrayCopy;
			}
			copy = FormatterServices.GetUninitializedObject(type);
			copies[source] = copy;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(source);
					field.SetValue(copy, value is Delegate ? null : Copy(value, copies));
				}
			}
			return copy;
		}

		private static void CopyElements(Array source, Array copy, int dimension, int[] index, Dictionary<object, object> copies)
		{
			for (int i = source.GetLowerBound(dimension); i <= source.GetUpperBound(dimension); i++)
			{
				index[dimension] = i;
				if (dimension < source.Rank - 1)
					CopyElements(source, copy, dimension + 1, index, copies);
				else
					copy.SetValue(Copy(source.GetValue(index), copies), index);
			}
		}

		/// <summary>
		/// Whether objects of the type are copied rather than shared: the add-in's own types,
		/// arrays, the framework's collections and value types (for the fields they hold).
		/// </summary>
		private static bool IsCopied(Type type)
		{
			if (type.IsArray || type.Assembly == typeof(BaseClonableClass).Assembly)
				return true;
			if (type.IsPointer || type.IsCOMObject || typeof(MarshalByRefObject).IsAssignableFrom(type) || typeof(MemberInfo).IsAssignableFrom(type))
				return false;
			string ns = type.Namespace ?? "";
			return ns.StartsWith("System.Collections") || (type.IsValueType && ns == "System" && type.IsGenericType);
		}

		private sealed class ReferenceComparer : IEqualityComparer<object>
		{
			public static readonly ReferenceComparer Instance = new ReferenceComparer();

			public new bool Equals(object x, object y)
			{
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(object obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}
	}
}
