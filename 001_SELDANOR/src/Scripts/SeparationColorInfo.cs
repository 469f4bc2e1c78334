namespace SELDANOR.Scripts
{
	/// <summary>
	/// One ink of a separation, as an imposition prints its marks for it.
	/// </summary>
	public class SeparationColorInfo
	{
		public SeparationColorInfo(ColorInfo colorInfo)
		{
			this.colorInfo = colorInfo;
		}

		public ColorInfo colorInfo;
	}

	/// <summary>
	/// An ink: its name and, for a process ink, which of the four it is.
	/// </summary>
	public class ColorInfo
	{
		public ColorInfo(string name, Process.ColorsEnum? processColor = null)
		{
			Name = name;
			ProcessColor = processColor;
		}

		public string Name { get; private set; }

		public Process.ColorsEnum? ProcessColor { get; private set; }

		/// <summary>
		/// Whether this ink is the process ink. An exact match asks for the process ink itself; a
		/// loose one also takes a spot ink named like it (for example "Black").
		/// </summary>
		public bool IsMatchingSettings(Process.ColorsEnum processColor, bool loose = false)
		{
			if (ProcessColor == processColor)
				return true;
			return loose && ProcessColor == null && string.Equals(Name, Process.ColorsNames.Of(processColor), System.StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Whether this ink is the other one: the same process ink, or the same name; a loose match
		/// ignores the case of the names.
		/// </summary>
		public bool IsMatchingSettings(ColorInfo other, bool loose = false)
		{
			if (other == null)
				return false;
			if (ProcessColor != null || other.ProcessColor != null)
				return ProcessColor == other.ProcessColor;
			return string.Equals(Name, other.Name, loose ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal);
		}
	}
}

namespace SELDANOR.Scripts.Process
{
	/// <summary>
	/// The four process inks.
	/// </summary>
	public enum ColorsEnum
	{
		PROCESS_CYAN,
		PROCESS_MAGENTA,
		PROCESS_YELLOW,
		PROCESS_BLACK
	}

	internal static class ColorsNames
	{
		public static string Of(ColorsEnum color)
		{
			switch (color)
			{
				case ColorsEnum.PROCESS_CYAN: return "Cyan";
				case ColorsEnum.PROCESS_MAGENTA: return "Magenta";
				case ColorsEnum.PROCESS_YELLOW: return "Yellow";
				default: return "Black";
			}
		}
	}
}
