using System.Collections.Generic;
using System.Linq;

using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Scripts.AdjustOutlines;

namespace SELDANOR.Scripts.Iterators
{
    public class ITApplyOutlinesList : ITCountShapesAndGetOutlinesList
    {
        private AdjustOutlinesSettings settings;
        private bool addStyle = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void AddToList(double width, long count = 1)
        {
            // All widths merge into the entry with the smallest firstSum strictly between 0 and
            // 1000. A new entry is made only when no entry qualifies.
            AdjustOutlineInfo info = outlinesList.OrderBy(d => d.firstSum).FirstOrDefault(d => d.firstSum > 0 && d.firstSum < 1000);

            if (info != null)
            {
                // Widths are matched by exact double equality, so 0.5 and 0.50001 get separate
                // rows.
                if (info.widthsTable.FirstOrDefault(w => w.value == width) == null) info.widthsTable.Add(new OutlineWidthInfo { value = width, count = count });
                else info.widthsTable.First(w => w.value == width).count += count;

                // info.count grows by 1 per call whatever count is. For example, AddToList(0.5, 3)
                // twice gives a row count of 6 but adds only 2 to info.count.
                info.count++;
                totalShapes++;
                return;
            }

            info = new AdjustOutlineInfo { widthsTable = new List<OutlineWidthInfo>(), count = 1 };
            info.widthsTable.Add(new OutlineWidthInfo { value = width, count = count });
            outlinesList.Add(info);

            totalShapes++;
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void AdjustShapes(ShapeRange shapesRange, double width)
        {
            // Outlines on locked or other layers would not change without this.
            if (!this.document.EditAcrossLayers) this.document.EditAcrossLayers = true;

            foreach (Shape shape in shapesRange.All()) {
                if (shape.Type == cdrShapeType.cdrGroupShape) AdjustShapes(shape.Shapes.All(), width);
                else if (shape.Outline.Type != cdrOutlineType.cdrNoOutline && shape.Outline.Width == width) shape.Outline.Width = settings.adjustingWidth;
            }
        }
    }
}
