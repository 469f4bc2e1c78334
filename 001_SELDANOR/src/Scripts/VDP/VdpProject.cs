using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// A variable-data-print job: its layout with the fields that fill it, what the output saves,
	/// and the values the names of the output are made of. It is kept as an XML file.
	/// </summary>
	public class VdpProject
	{
		/// <summary>
		/// The job's file; null while the job was never saved.
		/// </summary>
		[XmlIgnore]
		public string ProjectFileName { get; set; }

		public VdpProjectParameters Parameters { get; set; } = new VdpProjectParameters();

		public VdpTemplate Template { get; set; } = new VdpTemplate();

		/// <summary>
		/// The values by name that the output's names and texts are made of, for the record being
		/// made.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, string> Context { get; } = new Dictionary<string, string>();

		/// <summary>
		/// Writes the job to its file; a job without a file is not written.
		/// </summary>
		public void Save()
		{
			if (string.IsNullOrEmpty(ProjectFileName))
				return;
			using (var stream = File.Create(ProjectFileName))
				new XmlSerializer(typeof(VdpProject)).Serialize(stream, this);
		}
	}

	/// <summary>
	/// What the output of a job saves and where.
	/// </summary>
	public class VdpProjectParameters
	{
		/// <summary>
		/// Whether the tickets' texts are saved beside the images.
		/// </summary>
		public bool SaveTickets { get; set; }

		public bool SaveTicketsReverse { get; set; }

		public bool SaveFrontImage { get; set; }

		public bool SaveReverseImage { get; set; }

		public string SaveFolderName { get; set; }
	}

	/// <summary>
	/// The layout of a job with the fields placed on it.
	/// </summary>
	public class VdpTemplate
	{
		public List<VdpFieldTicket> TicketFields { get; set; } = new List<VdpFieldTicket>();
	}
}
