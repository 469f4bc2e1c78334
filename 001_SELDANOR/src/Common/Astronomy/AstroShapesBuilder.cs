/*
 * Holds two static lookups of sub-path lists shared by the partial class, one keyed by moon phase
 * and one by zodiac sign.
 */
using SELDANOR.Classes;
using SELDANOR.Classes.Extensions;
using SELDANOR.Scripts.Curves;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Security.Cryptography;
using System.Windows;

namespace SELDANOR.Common.Astronomy
{
    public static partial class AstroShapesBuilder 
    {
        // Private
        static Dictionary<MoonPhasesEnum, List<RS_SubPath>> moonPhaseShapes = null;
        /// <summary>
        /// Starts as null like the moon-phase table, so any reader must check for null before
        /// indexing it.
        /// </summary>
        static Dictionary<ZodiakEnum, List<RS_SubPath>> zodiacShapes = null;

    }
}
