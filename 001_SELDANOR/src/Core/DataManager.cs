using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace SELDANOR.Core
{
	/// <summary>
	/// Reads data of type T kept as XML.
	/// </summary>
	public static class DataManager<T>
	{
		/// <summary>
		/// Reads the data from an embedded XML file of the assembly.
		/// </summary>
		public static T LoadFromStream(Assembly assembly, string resourceName)
		{
			using (var stream = assembly.GetManifestResourceStream(resourceName))
			{
				if (stream == null)
					throw new FileNotFoundException("The assembly holds no resource " + resourceName + ".", resourceName);
				return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
			}
		}
	}
}
