using System.Collections.Generic;
using System.Linq;

using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Scripts.Fonts;

namespace SELDANOR.Scripts.Iterators
{
    public class ITApplyFontsList : ITBase
    {
        public List<FontsPair> fontsList;
    
        // constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ITApplyFontsList(Document document, List<FontsPair> fontsList)
        {
            InitProperties();
            this.document = document;
            this.fontsList = fontsList;
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void IterateShapes(ShapeRange sourceRange)
        {
            // Iterate selection
            foreach (Shape shape in sourceRange.All())
            {
                // Traverse group shape
                if (shape.Type == cdrShapeType.cdrGroupShape) IterateShapes(shape.Shapes.All());
                else if (shape.Type.Has(cdrShapeType.cdrTextShape))
                {
                    // The range covers every character in the whole story, so one font is applied
                    // across the story.
                    TextRange tsr = shape.Text.Story.Paragraphs.All().Characters;
                    // A story whose font name no pair matches (or a mixed story's empty name) is
                    // left as it is. With duplicates, the first pair wins.
                    this.fontsList.Where(d => d.FontInAStory == tsr.Font.Name).Select(d => d.FontToSet).FirstOrDefault()?.Apply(tsr);
                }
            }
        }
    }
}
