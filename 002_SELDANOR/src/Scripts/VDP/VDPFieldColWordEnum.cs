using System;

namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Выборка слов из имени поля
    /// </summary>
    public enum VDPFieldColWordEnum
    {
        /// <summary>
        /// All is 0; Range selects a span of words and One selects a single word.
        /// </summary>
        All, One, Range
    }
}
