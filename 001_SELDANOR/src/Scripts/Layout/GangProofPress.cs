namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// A gang proof made on a real press: the press whose sheets it proofs.
	/// </summary>
	public class GangProofPress : PrintingPress
	{
		public PrintingPress ActualPress { get; set; }
	}
}
