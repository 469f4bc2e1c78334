using System.Collections.Generic;

namespace SELDANOR.Scripts.Nesting
{
    public enum NestingOutputFolderEnum
    {
        /// <summary>
        /// SameAsFirstStation is 0 and the default. NoSave keeps no files on disk.
        /// </summary>
        SameAsFirstStation,//папка с Cdr, содержащем первую из выбранных фигур
        CustomRoot, // заранее заданная папка
        NoSave, // ничего не оставлять на диске
    }

    /// <summary>
    /// Each value counts the orientations in a full turn, equal to 360 divided by the step. For
    /// example, Deg45 = 8 because 360 / 45 = 8, and Deg1 = 360. No = 0 turns rotation off.
    /// </summary>
    public enum NestingRotationEnum
    {
        Deg180  = 2,
        Deg90   = 4,
        Deg60   = 6,
        Deg45   = 8,
        Deg30   = 12,
        Deg15   = 24,
        Deg5    = 72,
        Deg1    = 360,
        No      = 0,
    }

    public enum NestingTargetEnum
    {
        /// <summary>
        /// Sheet is 0 and is the default target.
        /// </summary>
        Sheet,
        Shape,
        List
    }

}
