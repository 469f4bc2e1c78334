/*
 * Groups colour pairs into tint groups: each pair either joins a group that accepts it or starts a
 * new group. GetListWithTints then flattens the groups back into one list.
 */
using System.Collections.Generic;
using SELDANOR.Common;

namespace SELDANOR.Scripts
{
    public class TintGroupColorsPairList:ColorsPairListBase
    {
        /// <summary>
        /// Stays null after the private constructor or a null source, so ChangedItems returns null
        /// and Items throws.
        /// </summary>
        List<TintGroupColorsPair> _items;
        public List<TintGroupColorsPair> ChangedItems
        {
            get { return _items; }
        }

        /// <summary>
        /// ConvertAll builds a new list on each read, so adding to the returned list does not
        /// change _items.
        /// </summary>
        public override List<IColorPair> Items
        {
            get { return _items.ConvertAll<IColorPair>(p => p); }
        }

        private TintGroupColorsPairList()
            : base()
        {
        }

        public TintGroupColorsPairList(ColorsPairList source)
            : base()
        {
            if (source != null)
            {
                _items = new List<TintGroupColorsPair>();

                // The source is cloned before sorting, so the caller's list order is left
                // untouched.
                ColorsPairList lst = source.Clone();

                lst.SortByWeightedPriority();

                lst.ForEach(ch =>
                {

                    // A pair for which some existing group reports IsValidTint is not added to
                    // _items here.
                    List<TintGroupColorsPair> found = _items.FindAll(el => el.IsValidTint(ch));

                    if (found.Count == 0)
                    {
                        // A new group is started from a clone marked Mixed with priority 1.
                        ColorsPair colorPair = ch.Clone();

                        colorPair.DefinedAsType = ColorDefinedTypesEnum.Mixed;
                            
                        colorPair.Priority = 1;
                            
                        _items.Add(new TintGroupColorsPair(colorPair));
                    }

                });
            }
        }

        public ColorsPairList GetListWithTints()
        {
            ColorsPairList list = new ColorsPairList();

            // Appends each group's AllContent in group order, passing false to AddRange.
            _items.ForEach(elem => list.AddRange(elem.AllContent, false));

            return list;
        }
    }
}
