using System;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// Export options kept in a list of saving options, known there by their ID.
	/// </summary>
	[Serializable]
	public class SelectableSavingOptions : ExportOptions
	{
		public long ID { get; set; }
	}
}
