using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// The user's own starting values for new layouts, kept in LayoutDefaults.xml in the add-in's
	/// data folder (AppGlobal.CustomDataFolder):
	/// &lt;LayoutDefaults PaperOrientation="Smart" Orientation="Portrait" FaceBackRotation="FaceBack"
	/// Bleed="3" Convert2Curves="true"&gt;&lt;Element Name="TrimMarks"/&gt;...&lt;/LayoutDefaults&gt;.
	/// A missing attribute keeps the built-in value.
	/// </summary>
	public class LayoutDefaults
	{
		public static string FilePath
		{
			get { return Path.Combine(AppGlobal.CustomDataFolder, "LayoutDefaults.xml"); }
		}

		public OrientationKindEnum PaperOrientationKind { get; private set; } = OrientationKindEnum.Smart;

		public OrientationKindEnum OrientationKind { get; private set; } = OrientationKindEnum.Portrait;

		public FaceBackRotationKindEnum FaceBackRotationKind { get; private set; } = FaceBackRotationKindEnum.FaceBack;

		public BleedDefaults Bleed { get; private set; } = new BleedDefaults();

		/// <summary>
		/// The marks drawn on a new layout, by name.
		/// </summary>
		public Dictionary<string, string> Elements { get; private set; } = new Dictionary<string, string>();

		public PrepressDefaults Prepress { get; private set; } = new PrepressDefaults();

		public double GetBleeds()
		{
			return Bleed.Value;
		}

		public void Load()
		{
			var root = XDocument.Load(FilePath).Root;
			PaperOrientationKind = Read(root, "PaperOrientation", PaperOrientationKind);
			OrientationKind = Read(root, "Orientation", OrientationKind);
			FaceBackRotationKind = Read(root, "FaceBackRotation", FaceBackRotationKind);
			var bleed = (string)root.Attribute("Bleed");
			if (bleed != null)
				Bleed.Value = Double.Parse(bleed, CultureInfo.InvariantCulture);
			var curves = (string)root.Attribute("Convert2Curves");
			if (curves != null)
				Prepress.Convert2Curves = Boolean.Parse(curves);
			foreach (var element in root.Elements("Element"))
				Elements[(string)element.Attribute("Name")] = element.Value;
		}

		private static T Read<T>(XElement root, string name, T fallback) where T : struct
		{
			var value = (string)root.Attribute(name);
			return value == null ? fallback : (T)Enum.Parse(typeof(T), value);
		}

		public class BleedDefaults
		{
			public double Value { get; set; }

			/// <summary>
			/// One value for every side scales the bleed equally.
			/// </summary>
			public ImpositionBleedKindEnum GetBleedType()
			{
				return ImpositionBleedKindEnum.EqualScale;
			}
		}

		public class PrepressDefaults
		{
			public bool Convert2Curves { get; set; } = true;
		}
	}
}
