/*
 * Walks CorelDRAW shapes, descending into groups, to collect each distinct outline and fill color
 * and each distinct bitmap image type. ResetAbort must run first, because it creates the lists
 * that IterateShapes and ProcessShape read and add to. FinalizeAction later sets the skip list to
 * null. IterateShapes skips shapes whose static ID matches a skip entry, counts progress per shape
 * and checks IsAbort after each one. ColorPairs and ImageColorPairs wrap the collected lists when
 * they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Corel.Interop.CorelDRAW;
using DefaultConfigure = SELDANOR.Scripts.Configuration_Interpreter.CorelColorsAliasesConfigure;
using Color = Corel.Interop.CorelDRAW.Color;
using PRS = SELDANOR.Scripts.ProjectSettings;

namespace SELDANOR.Scripts.Iterators
{
    public class ITCountShapesAndGetColorsList : ITBaseColor
    {
        public List<string> SkipShapesByName { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public List<PreparedCorelColor> ColorsList { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public ColorsPairList ColorPairs
        {
            // Builds a new ColorsPairList from the current ColorsList on every read.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return new ColorsPairList(ColorsList); }
        }

        public IList<cdrImageType> ImageTypesList { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public ImageColorsPairList ImageColorPairs
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return new ImageColorsPairList(ImageTypesList); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetAbort()
        {
            // All three lists are created here; before this call they are null, so IterateShapes
            // would throw on SkipShapesByName.Contains.
            ColorsList = new List<PreparedCorelColor>();
            SkipShapesByName = new List<string>();
            ImageTypesList = new List<cdrImageType>();
            base.ResetAbort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FinalizeAction() => SkipShapesByName = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void IterateShapes(ShapeRange range)
        {
            foreach (Shape s in range)
            {
                // FindSkipEntry returns the matching entry or null. For StaticID 42, an entry
                // "NA42" is returned and found, so the shape is skipped. When nothing matches, the
                // null result is not found and the shape is processed.
                if (SkipShapesByName.Contains(FindSkipEntry(s.StaticID.ToString())))
                    continue;

                ProcessShape(s);

                AddToProgress();

                // Abort is checked only after progress is added, so the current shape is still
                // counted. A return from a nested group loop hands control back to the outer loop,
                // which checks the same flag.
                if (IsAbort) return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FindSkipEntry(string staticId = null) =>
            SkipShapesByName.FirstOrDefault(entry => (entry == "N" + staticId || entry == "NA" + staticId || entry == "SRT" + staticId));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessShape(Shape shape)
        {
            if (shape.Type == cdrShapeType.cdrGroupShape)
            {
                // Children go through IterateShapes, so they get the skip check and progress too.
                // The group itself is also counted when control returns to the calling loop.
                IterateShapes(shape.Shapes.All());
                return;
            }

            // Each bitmap type is stored only once, in the order it is first met.
            if (shape.Type == cdrShapeType.cdrBitmapShape && !ImageTypesList.Contains(shape.Bitmap.Type))
            {
                ImageTypesList.Add(shape.Bitmap.Type);
            }

            if (shape.Outline != null)
            {
                ProcessOutline(shape.Outline);
            }

            // ProcessFill checks UniformColor again and also requires a visible fill.
            if (shape.Fill.UniformColor != null)
            {
                ProcessFill(shape.Fill);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessOutline(Outline c)
        {
            PreparedCorelColor color;
            // A spot outline color wins over the plain color. Plain colors in models other than
            // RGB, CMYK, Lab or Gray are ignored.
            if (c.SpotOutlineColor != null)
            {
                color = new PreparedCorelColor(c.SpotOutlineColor);
                ProcessColor(color);
            }
            else if (c.Color != null)
            {
                if (c.Color.Type == cdrColorType.cdrColorRGB ||
                    c.Color.Type == cdrColorType.cdrColorCMYK ||
                    c.Color.Type == cdrColorType.cdrColorLab ||
                    c.Color.Type == cdrColorType.cdrColorGray)
                {
                    color = new PreparedCorelColor(c.Color);
                    ProcessColor(color);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessFill(Fill c)
        {
            PreparedCorelColor color;
            if (c.UniformColor != null && c.Visible)
            {
                if (c.SpotColor != null)
                {
                    color = new PreparedCorelColor(c.SpotColor);
                    ProcessColor(color);
                }
                else
                {
                    if (c.UniformColor.Type == cdrColorType.cdrColorRGB ||
                        c.UniformColor.Type == cdrColorType.cdrColorCMYK ||
                        c.UniformColor.Type == cdrColorType.cdrColorLab ||
                        c.UniformColor.Type == cdrColorType.cdrColorGray)
                    {
                        color = new PreparedCorelColor(c.UniformColor);
                        ProcessColor(color);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessColor(PreparedCorelColor c)
        {
            // Duplicates are found with the == comparison of PreparedCorelColor, so what counts as
            // the same color depends on that operator.
            if (ColorsList.Exists(d => d == c))
                return;

            ColorsList.Add(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessColor(Color c)
        {
            // Raw colors are compared with Equals against the stored entries and wrapped only when
            // new.
            if (ColorsList.Exists(d => d.Equals(c)))
                return;

            ColorsList.Add(new PreparedCorelColor(c));
        }
    }
}
