using System;
using System.Drawing;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// A font that a project keeps among its resources, under a name its texts refer to.
	/// </summary>
	[Serializable]
	public class ProjectResourceFont
	{
		/// <summary>
		/// The resource's name: a string id that the project's string table shows.
		/// </summary>
		public string Name { get; set; }

		public Font FontProperty { get; set; }
	}
}
