namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// What a new job's document holds: None makes no job at all.
	/// </summary>
	public enum NewDocumentContent
	{
		None,
		Empty
	}

	/// <summary>
	/// The sheet an imposition block is laid out for.
	/// </summary>
	public enum SheetTypeEnum
	{
		Full,
		Half,
		Quarter
	}

	/// <summary>
	/// The settings the imposing scripts share: the job they work on and what a new job holds.
	/// </summary>
	public abstract class LayoutScriptSettings : BaseScriptSettings
	{
		public LayoutProject Project { get; set; }

		public NewDocumentContent NewJobContent { get; set; } = NewDocumentContent.Empty;
	}

	/// <summary>
	/// The imposition script's settings: the sheet type and which labels the preview shows.
	/// </summary>
	public class CtpImposeSettings : LayoutScriptSettings
	{
		public SheetTypeEnum SheetType { get; set; }

		public bool BleedVisibility { get; set; } = true;
		public bool CrossesVisibility { get; set; } = true;
		public bool FlippedVisibility { get; set; } = true;
		public bool GutterVisibility { get; set; } = true;
		public bool MarginVisibility { get; set; } = true;
		public bool PaperAttackAsGuttersVisibility { get; set; }
		public bool PaperPathVisibility { get; set; }
		public bool RipMarkVisibilty { get; set; }
		public bool TrimVisibility { get; set; } = true;
		public bool BoundingBoxAddedMarksVisibility { get; set; }
	}

	/// <summary>
	/// The brochure script's settings.
	/// </summary>
	public class BrochureMakerSettings : LayoutScriptSettings
	{
	}
}
