/*
 * Keeps, as part of a static partial class, two shared lookup tables that map moon phase values
 * and zodiac values to lists of sub-paths. Both start empty and are created once, when the class
 * is first used, so every member of the class works on the same two instances.
 */
using System.Collections.Generic;
using System.Windows;

using SELDANOR.Common.Curves;

using SELDANOR.Common.Mathematics.Geometry;

using SELDANOR.Scripts.Curves;
using SELDANOR.Scripts.Controls.RS3DArrows;
using SELDANOR.Scripts.Controls.RS3DCross;
using SELDANOR.Scripts.Controls.RS3DLabel;
using SELDANOR.Scripts.Controls.RS3DSphere;
using SELDANOR.Scripts.Controls.RS3DCircle;
using SELDANOR.Scripts.LineSegment;
using SELDANOR.Scripts.BackgroundDrawing;
using SELDANOR.Scripts.Settings;
using SELDANOR.Scripts.Resources.LanguageSupport;
using SELDANOR.Scripts.Astronomy;

using SELDANOR.Scripts.Utilities;
using SELDANOR.Scripts.Shapes;
using SELDANOR.Scripts.Utilities.Geometry;
using SELDANOR.Scripts.Mathematics.Geometry;
using SELDANOR.Scripts.Mathematics;
using SELDANOR.Scripts.Diagram.ComplexCurves;
using SELDANOR.Scripts.Diagram.UserControls.Curves;
using com.calitha.goldparser;
using SELDANOR.Mobile.Interface;
using PresentationCore = System.Windows.Media;
using System.ComponentModel.Composition;
using SELDANOR.Scripts.Libs.Dynamics3D.RS_3DaxesCalc_Classes;
using SELDANOR.Scripts.Libs.Dynamics3D.Vectors;
using MathScripts;
using System.ComponentModel.Design;
using SELDANOR.Scripts.GoldParser.Interpreter.FunctionExecutor;
using SELDANOR.Scripts.GoldParser.Interpreter;
using SELDANOR.Scripts.Libs.Dynamics3D.RS_3DaxesCalc_Classes.Vectors.BaseFormat;

namespace SELDANOR.Common.Astronomy
{
	public static partial class AstroShapesBuilder
	{
		/// <summary>
		/// Each moon phase can map to at most one list: Add throws if the key is already present,
		/// while assigning through the indexer replaces the old list.
		/// </summary>
		private static Dictionary<MoonPhasesEnum,List<RS_SubPath>> DictMoonSubPath = new Dictionary<MoonPhasesEnum, List<RS_SubPath>>();

		/// <summary>
		/// Works like the moon phase table, but keyed by zodiac value. Reading an absent key
		/// through the indexer throws KeyNotFoundException, so use TryGetValue or ContainsKey while
		/// the table is still empty.
		/// </summary>
		private static Dictionary<ZodiakEnum,List<RS_SubPath>> DictZodiakSubPath = new Dictionary<ZodiakEnum, List<RS_SubPath>>();
	}
}
