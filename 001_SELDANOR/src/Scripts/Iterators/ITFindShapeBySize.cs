/*
 * Searches CorelDRAW shapes using border settings fixed at construction: a list of potential
 * border sizes, an empty-borders-only flag, a specified-colors-only flag and a target color.
 * Action picks the shapes to scan from the process area, hands each range to the inherited
 * IterateShapes, then publishes the working list as Borders. A fresh list is made on every Action
 * call, so results from one call never mix with those of another.
 */
namespace SELDANOR.Scripts.Iterators
{
    using Corel.Interop.CorelDRAW;
    using SELDANOR.Base;
    using SELDANOR.Classes;
    using SELDANOR.Common;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ITFindShapeBySize : ITBase
    {
        /// <summary>
        /// Working list for the current Action call; it is exposed through Borders only once
        /// iteration ends.
        /// </summary>
        private List<FoundBorder> _borders;
        private bool _CollapseInnerShapes = true;
        private List<PotentialBorder> _pts;
        private bool _searchBordersWithSpecifiedColorsOnly;
        private bool _searchEmptyBordersOnly;
        private BaseColorString _targetColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ITFindShapeBySize(Document document, List<PotentialBorder> borderSizes, bool searchEmptyBordersOnly, bool searchBordersWithSpecifiedColorsOnly, BaseColorString borderColor)
        {
            base._document = document;
            this._pts = borderSizes;
            this._searchEmptyBordersOnly = searchEmptyBordersOnly;
            this._searchBordersWithSpecifiedColorsOnly = searchBordersWithSpecifiedColorsOnly;
            this._targetColor = borderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Action(ProcessArea zone, ShapeRange collection = null)
        {
            this._borders = new List<FoundBorder>();
            base.ScopeLimiter = zone;
            // ScopeLimiter is set before Initialize runs, so the base is prepared with the area
            // already known.
            base.Initialize(IteratorMode.All);
            switch (zone)
            {
                case ProcessArea.Document:
                    // The Document case searches the shapes of every page.
                    foreach (Page page in base.WorkingDocument.Pages)
                        this.IterateShapes(page.Shapes.FindShapes("", Type.Missing, Type.Missing));
                    break;

                case ProcessArea.WorkingPage:
                    this.IterateShapes(base.WorkingDocument.ActivePage.Shapes.All().FindShapes("", Type.Missing, Type.Missing));
                    break;

                // Page and WorkingPage scan the same active-page shapes.
                case ProcessArea.Page:
                    this.IterateShapes(base.WorkingDocument.ActivePage.Shapes.All().FindShapes("", Type.Missing, Type.Missing));
                    break;

                // The check is made on the document's current selection; the shapes searched
                // are those passed in as collection, else the selection itself.
                case ProcessArea.Selection:
                    if (base.WorkingDocument.SelectionRange.Count >= 1)
                    {
                        // The Selection case is the only one that reads collection.
                        this.IterateShapes((collection ?? base.WorkingDocument.SelectionRange).FindShapes("", Type.Missing, Type.Missing));
                    }
                    else
                    {
                        // With nothing selected, no shapes are iterated and Borders ends up as an
                        // empty list.
                        DocumentIterator.IterationDone = true;
                    }
                    break;

                // Any other area scans nothing and also yields an empty Borders.
                default:
                    break;
            }
            // Borders is assigned after every branch, so it is non-null after Action returns,
            // though null before the first call.
            this.Borders = this._borders;
        }

        public List<FoundBorder> Borders { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }

        public bool CollapseInnerShapes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CollapseInnerShapes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CollapseInnerShapes = value;
            }
        }
    }
}
