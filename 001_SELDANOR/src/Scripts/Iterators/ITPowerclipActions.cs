using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Scripts.Pro;

namespace SELDANOR.Scripts.Iterators
{
    public class ITPowerclipActions : ITBase
    {
        /// <summary>
        /// These defaults apply only until the constructor overwrites both fields.
        /// </summary>
        private readonly ProPwcContentActionEnum pwcContentAction = ProPwcContentActionEnum.None;
        private readonly ProPwcEmptyActionEnum pwcEmptyAction = ProPwcEmptyActionEnum.Delete;

        // constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ITPowerclipActions(Document document, ProPwcContentActionEnum contentAction, ProPwcEmptyActionEnum emptyAction)
        {
            InitProperties();
            this.document = document;
            pwcContentAction = contentAction;
            pwcEmptyAction = emptyAction;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void IterateShapes(ShapeRange range)
        {
            foreach (Shape shape in range)
            {
                // When the shape's first page differs from its layer's page, its parent group is
                // ungrouped one level only, without recursing.
                if (shape.Parent != null && shape.Parent.Type == cdrShapeType.cdrGroupShape && shape.Pages.FirstPage.StaticID != shape.Layer.Page.StaticID)
                {
                    shape.Parent.UngroupEx(CdrUngroupOptions.cdrUngroupModeDoNotRecurse);
                }

                // Content is deleted only when the PowerClip holds at least one shape.
                if (pwcContentAction == ProPwcContentActionEnum.Delete && shape.PowerClip != null && shape.PowerClip.Shapes.Count > 0) shape.PowerClip.Shapes.All().Delete();
                else if (pwcContentAction == ProPwcContentActionEnum.Extract && shape.PowerClip != null && shape.PowerClip.Shapes.Count > 0)
                {
                    // The contents come out in front of the frame, onto its layer; the emptied frame
                    // is left to the empty action below.
                    shape.PowerClip.ExtractShapes();
                }
                else if (pwcContentAction == ProPwcContentActionEnum.ToGroup && shape.PowerClip != null && shape.PowerClip.Shapes.Count > 0)
                {
                    // The contents come out in front of the frame; the emptied frame, broken
                    // apart, is a plain object again and is grouped with them.
                    ShapeRange tmp = shape.PowerClip.ExtractShapes();
                    foreach (Shape frameShape in shape.BreakApart()) tmp.Add(frameShape);
                    tmp.Group();
                }
                
                // Both empty actions take only empty PowerClip frames. They run after the content
                // action, so content deleted above no longer counts.
                if (pwcEmptyAction == ProPwcEmptyActionEnum.RemoveFrame && shape.PowerClip != null && shape.PowerClip.Shapes.Count == 0) shape.BreakApart();
                else if (pwcEmptyAction == ProPwcEmptyActionEnum.Delete && shape.PowerClip != null && shape.PowerClip.Shapes.Count == 0) shape.Delete();
            }
        }
    }
}
