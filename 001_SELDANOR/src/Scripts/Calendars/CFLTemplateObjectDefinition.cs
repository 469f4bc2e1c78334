using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Media;
using System.Windows;
using SELDANOR.Scripts;
using System.Windows.Controls;
using System.Xml.Schema;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// XmlSerializer only writes and reads a derived object through a CFLBaseObject reference when
	/// its type is listed here, so every new object class must be added or lists holding it fail to
	/// serialize.
	/// </summary>
	[XmlInclude(typeof(CFLObjectMoonset))]
	[XmlInclude(typeof(CFLObjectMoonrise))]
	[XmlInclude(typeof(CFLObjectMoonPhaseIcon))]
	[XmlInclude(typeof(CFLObjectWeekday))]
	[XmlInclude(typeof(CFLObjectSunset))]
	[XmlInclude(typeof(CFLObjectSunrise))]
	[XmlInclude(typeof(CFLObjectLightDayLength))]
	[XmlInclude(typeof(CFLObjectDayNo))]
	[XmlInclude(typeof(CFLObjectDay))]
	[XmlInclude(typeof(CFLObjectMoonPhase))]
	[XmlInclude(typeof(CFLObjectMonthName))]
	[XmlInclude(typeof(CFLObjectMonthBlock))]
	[XmlInclude(typeof(CFLObjectShape))]
	[XmlInclude(typeof(CFLObjectShapeTransform))]
	[XmlInclude(typeof(CFLObjectCombination))]
	[XmlInclude(typeof(CFLObjectDaysLeft))]
	[XmlInclude(typeof(CFLObjectZodiak))]
	[XmlInclude(typeof(CFLObjectYear))]
	[XmlInclude(typeof(CFLObjectWeekNo))]
	[XmlInclude(typeof(CFLObjectZodiakIcon))]
	public abstract class CFLBaseObject : BaseIdNameActiveClass
	{
		/// <summary>
		/// Return value kind of this item
		/// </summary>
		[XmlIgnore]
		public abstract CFLObjectValueKindEnum ValueKind { get; }

		/// <summary>
		/// Return kind of this item
		/// </summary>
		[XmlIgnore]
		public abstract CFLObjectKind Kind { get; }

		/// <summary>
		/// Return true for dependent objecdts / false for independent
		/// </summary>
		[XmlIgnore]
		public abstract bool GeoDependent { get; }

		/// <summary>
		/// Return description(s) of the object
		/// </summary>
		/// <remarks>
		/// Usualy used in object selection window, project resource description, ...
		/// </remarks>
		public abstract string Dscr(CalendarSettings settings);

		/// <summary>
		/// Return colored image
		/// </summary>
		public abstract System.Drawing.Image Img { get; }

		/// <summary>
		/// Return result value preformed for date(s)
		/// </summary>
		public abstract string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings);

		
		[XmlElement("shapeID")]
		public int ShapeID { get; set; }

		/// <summary>
		/// Not serialized, so after loading it is always true until something sets it; it is never
		/// stored in the XML.
		/// </summary>
		[XmlIgnore]
		public bool ShapeFound { get; set; } = true;

		[XmlElement("valueShift")]
		public int ValueShift { get; set; }

		/// <summary>
		/// Defaults to Transformation, so an XML element without valueShiftKind loads with that
		/// kind rather than the enum's first value.
		/// </summary>
		[XmlElement("valueShiftKind")]
		public CFLObjectValueKindEnum ValueShiftKind { get; set; } = CFLObjectValueKindEnum.Transformation;

		[XmlElement("valueEmptyIf")]
		public CFLValueEmptyIf ValueEmptyIf { get; set; }
		
		/// <summary>
		/// Starts as an empty list, so code reading it after construction never sees null; the
		/// deserializer adds the stored overrides to this instance.
		/// </summary>
		[XmlElement("shapeOverrides")]
		public List<ShapeParamsOverrideItem> ShapeOverrides { get; set; } = new List<ShapeParamsOverrideItem>();

		
		private bool _IsIconObject = false;
		/// <summary>
		/// Only derived classes can set this, and it is not serialized, so each object kind must
		/// set it again in its own code.
		/// </summary>
		[XmlIgnore]
		public bool IsIconObject { get => _IsIconObject; protected set => _IsIconObject = value; }



		[XmlElement("prefix")]
		public string Prefix { get; set; }

		[XmlElement("postfix")]
		public string Postfix { get; set; }

		[XmlIgnore]
		public string Title
		{
			get
			{
				return null;
			}
		}

		public CFLBaseObject()
		{
		}


		/// <summary>
		/// Return a value based on currently processing object (day, week, month...)
		/// </summary>
		public virtual CFL_ValueStatusResult GetStringValue(DateTime currDate, CalendarFreeLayoutProject project, CalendarSettings settings)
		{
			// The base version always returns null; derived objects must override it to give a
			// value.
			return null;
		}


		/// <summary>
		/// Return a value of date based on shift settings
		/// </summary>
		public DateTime ShiftValue(DateTime dt)
		{
			// Currently always returns DateTime.MinValue whatever the shift settings are.
			return DateTime.MinValue;
		}

		public string WrapTextValueInPrefixPostfix(string value)
		{
			return null;
		}

		protected string addTimeSeparatorsInfo(string result)
		{
			return null;
		}


		protected string addCommonOptions(string result)
		{
			return null;
		}

		/// <summary>
		/// Perform check of self
		/// </summary>
		/// <remarks>
		/// Return user message for error - or empty string if everything is ok
		/// </remarks>
		public virtual string Check(CalendarSettings settings)
		{
			// Callers treat an empty string as no error; the base version returns null, so a
			// caller checking only for empty must also handle null.
			return null;
		}

		/// <summary>
		/// Clear this item cache
		/// </summary>
		public virtual void ClearCache() { }
	}





	/// <summary>
	/// Represent FreeLayout Object / Item / Task of any kind
	/// </summary>
	public class CFLObjectDay : CFLBaseObject, ILSsEntityWithIDNameValueKind
	{
		/// <summary>
		/// Defaults to true, so an XML element without alwaysTwoDigits loads as true, not false.
		/// </summary>
		[XmlElement("alwaysTwoDigits")]
		public bool AlwaysTwoDigits { get; set; } = true;

		public override bool GeoDependent => true;



		public override string Dscr(CalendarSettings settings)
		{
			return null;
		}

		public override System.Drawing.Image Img => null;

		public override CFLObjectValueKindEnum ValueKind => CFLObjectValueKindEnum.Transformation;

		public override CFLObjectKind Kind => CFLObjectKind.Day;

		public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
		{
			return null;
		}

	} // class CFLObjectDay

	/// <summary>
	/// Represent FreeLayout Object / Item / Task of any kind
	/// </summary>
	public class CFLObjectDayNo : CFLBaseObject
	{
		public override bool GeoDependent => true;



		public override string Dscr(CalendarSettings settings)
		{
			return null;
		}

		public override System.Drawing.Image Img => null;


		public override CFLObjectValueKindEnum ValueKind => CFLObjectValueKindEnum.Transformation;

		public override CFLObjectKind Kind => CFLObjectKind.DayNo;

		public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
		{
			return null;
		}
	} // class CFLObjectDayNo
}
