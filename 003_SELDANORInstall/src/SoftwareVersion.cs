using System;
using System.Linq;

namespace SELDANOR.Common.Install
{
    /// <summary>
    /// A dotted version such as "1.2.3"; an empty text is the version before any.
    /// </summary>
    public class SoftwareVersion
    {
        readonly int[] parts;

        public SoftwareVersion(string version)
        {
            parts = (version ?? "").Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(d => { int n; return Int32.TryParse(d.Trim(), out n) ? n : 0; }).ToArray();
        }

        /// <summary>
        /// Compares part by part; missing parts count as zero, so "1.2" is the same as "1.2.0".
        /// </summary>
        public bool IsNewerOrSameThan(SoftwareVersion other)
        {
            for (int i = 0; i < Math.Max(parts.Length, other.parts.Length); i++)
            {
                var mine = i < parts.Length ? parts[i] : 0;
                var theirs = i < other.parts.Length ? other.parts[i] : 0;
                if (mine != theirs)
                {
                    return mine > theirs;
                }
            }
            return true;
        }

        public override string ToString()
        {
            return String.Join(".", parts);
        }
    }
}
