using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SELDANOR.Common.Logging;

namespace SELDANOR.Scripts.Libs
{
	/// <summary>
	/// The platforms calendar projects are kept for, each in its own projects folder.
	/// </summary>
	public enum RMExportPlatform
	{
		MCPWinDivaWeb
	}
}

namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// A line calendar: the year it shows and its sides, kept as an XML file. It is made ready
	/// only through Initialize, which loads it from its file.
	/// </summary>
	public class CalendarLineProject
	{
		private readonly CalendarLineSides sides = new CalendarLineSides();

		/// <summary>
		/// For the XML reader.
		/// </summary>
		public CalendarLineProject()
			: this(string.Empty)
		{
		}

		/// <param name="ownerTypeName">The type of the object the project belongs to.</param>
		public CalendarLineProject(string ownerTypeName)
		{
			OwnerTypeName = ownerTypeName;
			Year = DateTime.Today.Year + 1;
		}

		[XmlIgnore]
		public string OwnerTypeName { get; private set; }

		/// <summary>
		/// The file the project was loaded from and is saved to.
		/// </summary>
		[XmlIgnore]
		public string FilePath { get; private set; }

		/// <summary>
		/// The project's file as its parent project embeds it.
		/// </summary>
		[XmlIgnore]
		public string Block { get; private set; }

		public int Year { get; set; }

		public CalendarLineSides Sides
		{
			get { return sides; }
		}

		/// <summary>
		/// The index of the side being worked on.
		/// </summary>
		public int SidesIndex
		{
			get { return sides.CurrentIndex; }
			set { sides.CurrentIndex = value; }
		}

		[XmlIgnore]
		public Dictionary<string, Bitmap> DayBitmapsCached { get; } = new Dictionary<string, Bitmap>();

		[XmlIgnore]
		public Dictionary<int, Bitmap> DayBitmapsCachedAlphaHash { get; } = new Dictionary<int, Bitmap>();

		[XmlIgnore]
		public Dictionary<int, Bitmap> DayBitmapsCachedEngOnlyHash { get; } = new Dictionary<int, Bitmap>();

		[XmlIgnore]
		public Dictionary<int, Bitmap> DayBitmapsCachedHunHash { get; } = new Dictionary<int, Bitmap>();

		/// <summary>
		/// Loads the project from its file. Without the file, createIfMissing makes a new project
		/// of two sides in the first of the settings' designs; otherwise, or when the file cannot
		/// be read, the load fails (false). The sides' designs join the settings' designs.
		/// </summary>
		public bool Initialize(CalendarSettings settings, string path, bool createIfMissing)
		{
			FilePath = path;
			Block = null;
			sides.Clear();
			DayBitmapsCached.Clear();
			DayBitmapsCachedAlphaHash.Clear();
			DayBitmapsCachedEngOnlyHash.Clear();
			DayBitmapsCachedHunHash.Clear();

			if (File.Exists(path))
			{
				try
				{
					CalendarLineProject stored;
					using (var reader = File.OpenRead(path))
						stored = (CalendarLineProject)new XmlSerializer(typeof(CalendarLineProject)).Deserialize(reader);
					Year = stored.Year;
					sides.AddRange(stored.Sides);
					SidesIndex = stored.SidesIndex;
					Block = File.ReadAllText(path);
				}
				catch (Exception exc)
				{
					FileLogger.LogError(exc);
					return false;
				}
			}
			else
			{
				if (!createIfMissing)
					return false;
				if (settings.BlockDesigns.Count == 0)
					settings.BlockDesigns.Add(new CalendarDesignItem { Name = "Classic", Category = "Line", FontName = "Arial" });
				for (int i = 1; i <= 2; i++)
				{
					var side = new CalendarLineSide { Name = "Side " + i };
					side.DesignVariables.CalendarDesignSelectedItem = settings.BlockDesigns[0];
					sides.Add(side);
				}
			}

			// A side keeps the design of the settings that has its name, so the window finds it in its lists.
			foreach (CalendarLineSide side in sides)
			{
				CalendarDesignItem design = settings.BlockDesigns.FirstOrDefault(d => d.Name == side.DesignVariables.CalendarDesignSelectedItem.Name);
				if (design == null)
					settings.BlockDesigns.Add(side.DesignVariables.CalendarDesignSelectedItem);
				else
					side.DesignVariables.CalendarDesignSelectedItem = design;
			}
			return true;
		}

		/// <summary>
		/// Writes the project to its file.
		/// </summary>
		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			using (var writer = File.Create(FilePath))
				new XmlSerializer(typeof(CalendarLineProject)).Serialize(writer, this);
			Block = File.ReadAllText(FilePath);
		}
	}
}
