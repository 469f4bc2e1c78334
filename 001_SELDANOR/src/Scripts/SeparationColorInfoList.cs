/*
 * Holds separation colours with no duplicates and answers lookups against process-colour settings
 * through IsMatchingSettings.
 */
using SELDANOR.Common;
using System.Collections.Generic;

namespace SELDANOR.Scripts
{
    public class SeparationColorInfoList
    {
        /// <summary>
        /// Every method reads _items directly, so setting Items to null makes them throw
        /// NullReferenceException.
        /// </summary>
        List<SeparationColorInfo> _items;
        public List<SeparationColorInfo> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public SeparationColorInfoList()
        {
            _items = new List<SeparationColorInfo>();
        }

        /// <summary>
        /// Tries a match with false first, then with true; returns null when neither finds black.
        /// </summary>
        public SeparationColorInfo GetBlack()
        {
            SeparationColorInfo item;

            item = _items.Find(d => d.colorInfo.IsMatchingSettings(Process.ColorsEnum.PROCESS_BLACK, false));

            if (item == null)
            {
                item = _items.Find(d => d.colorInfo.IsMatchingSettings(Process.ColorsEnum.PROCESS_BLACK, true));
            }

            return item;
        }

        /// <summary>
        /// The &amp;= chain runs all four Exists calls even after a miss, and the result is true
        /// only when cyan, magenta, yellow and black each match.
        /// </summary>
        public bool ContainsCMYK()
        {
            bool found=true;

            found &= _items.Exists(d => d.colorInfo.IsMatchingSettings(Process.ColorsEnum.PROCESS_CYAN));
            found &= _items.Exists(d => d.colorInfo.IsMatchingSettings(Process.ColorsEnum.PROCESS_MAGENTA));
            found &= _items.Exists(d => d.colorInfo.IsMatchingSettings(Process.ColorsEnum.PROCESS_YELLOW));
            found &= _items.Exists(d => d.colorInfo.IsMatchingSettings(Process.ColorsEnum.PROCESS_BLACK));

            return found;
        }

        /// <summary>
        /// Returns true when a match already exists and nothing was added, and false when the item
        /// was appended.
        /// </summary>
        public bool Add(SeparationColorInfo colorInfo)
        {
            bool exist = _items.Exists(d => d.colorInfo.IsMatchingSettings(colorInfo.colorInfo, true));

            if (!exist)
            {
                _items.Add(colorInfo);
            }

            return exist;
        }
    }
}
