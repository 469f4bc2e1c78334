using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Iterators
{
    public class ITRevertSymbols : ITBase
    {
        // constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ITRevertSymbols(Document document)
        {
            InitProperties();
            this.document = document;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void IterateShapes(ShapeRange range)
        {
            foreach (Shape shape in range)
            {
                // Groups are recursed. There is no else, so the group itself then reaches the
                // symbol test below.
                if (shape.Type == cdrShapeType.cdrGroupShape) IterateShapes(shape.Shapes.All());

                if (shape.Type == cdrShapeType.cdrSymbolShape)
                {
                    if (shape.Symbol.Master.Custom2)
                    {
                        // Custom2 is cleared only on the instance whose StaticID equals its
                        // master's. Other instances of a flagged master leave the flag set.
                        if (shape.StaticID == shape.Symbol.Master.StaticID) shape.Symbol.Master.Custom2 = false;
                    }
                }
            }
        }
    }
}
