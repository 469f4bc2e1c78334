namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// A field of a job: a source of the values that change from record to record.
	/// </summary>
	public abstract class VdpFieldBase
	{
		public string DisplayName { get; set; }

		/// <summary>
		/// Whether the field takes part in the job; a field joined into a group is not.
		/// </summary>
		public bool Enabled { get; set; } = true;

		public override string ToString()
		{
			return DisplayName;
		}
	}

	/// <summary>
	/// A field made of the parts of a ticket: zone, row, seat and price.
	/// </summary>
	public class VdpFieldTicket : VdpFieldBase
	{
	}
}
