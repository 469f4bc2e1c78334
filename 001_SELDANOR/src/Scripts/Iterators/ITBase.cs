#define TRIAL

using System;

using Corel.Interop.CorelDRAW;


namespace SELDANOR.Scripts.Iterators
{
    /// <summary>
    /// Base walker that visits every page, layer, group and clipped container and passes each shape
    /// range to IterateShapes.
    /// </summary>
    public abstract class ITBase : Common.BaseAbortable
    {

        protected Document document;

        public event EventHandler<ProgressFinishedStepsArgs> ProgressFinishedSteps;
        public event EventHandler<ProcessingPageEventArgs> ProcessingPage;

        public bool SkipDoEvents { get; set; } = true;
        public bool SkipOptimization { get; set; } = true;
        public bool SkipUndo { get; set; } = true;

        protected bool checkEverySymbolInText;
        protected bool processMasterPageSeparetly;
        protected bool processSpecialLayers;
        protected bool undoServiceChanges;

        int shapesCount = 0;

        protected void SendFinishedSteps(int count, bool lastMessage = false)
        {

        }



        /// <summary>
        /// For subclasses that set the document and call InitProperties themselves.
        /// </summary>
        protected ITBase()
        {

        }

        /// <summary>
        /// The walk's defaults: master pages are walked with the others, special layers skipped.
        /// </summary>
        protected void InitProperties()
        {
            processMasterPageSeparetly = false;
            processSpecialLayers = false;
            undoServiceChanges = false;
        }

        public bool CheckAborted(ShapeRange lockedShapes = null)
        {
            // Always returns true, so the abort checks in the walkers never stop a walk.
            return true;
        }
        
        public ITBase(Document document, bool checkEverySymbolInText)
        {
            this.document = document;
            this.checkEverySymbolInText = checkEverySymbolInText;

            // Turns application optimisation on as soon as a walker is built; nothing here turns
            // it off again.
            document.Application.Optimization = true;
        }

        public void ActionShapes(Corel.Interop.CorelDRAW.Shapes shapes) 
        {
        }

        private void ProcessPage(Document document, Page page)
        {
        }

        protected virtual void FinalizeAction()
        {
        }

        protected virtual void FinalizePageAction()
        {
        }

        public void ActionAllPages()
        {
            IterateShapesInDocument(document);
        }

        public void ActionCurrentPage()
        {
            IterateShapesInPage(document.ActivePage);
        }

        public void ActionSelection()
        {
            IterateShapesInSelection(document);
        }

        public void ActionCollection(ShapeRange collection)
        {
        }

        /// <summary>
        /// Walks the zone: the selection, the active page or every page.
        /// </summary>
        public virtual void Action(Common.ProcessArea zone, ShapeRange collection = null)
        {
            switch (zone)
            {
                case Common.ProcessArea.Selection:
                    ActionSelection();
                    break;
                case Common.ProcessArea.Page:
                    ActionCurrentPage();
                    break;
                case Common.ProcessArea.Document:
                case Common.ProcessArea.AllPages:
                    ActionAllPages();
                    break;
            }
        }

        protected void IterateShapesInSelection(Document document)
        {
            // Returns at once on an empty selection, leaving shapesCount unchanged.
            if (!(document.SelectionRange.Count > 0))
                return;

            Corel.Interop.CorelDRAW.Shapes selection = document.Selection().Shapes;

            shapesCount = GetShapesCount(selection);

            ShapeRange lockedShapes = default(ShapeRange);

            // Clipped contents and groups are visited before the selection's top-level range, so
            // IterateShapes sees inner ranges first.
            DrillDownPowerclip(selection, lockedShapes);
            DrillDownSubGroups(selection, lockedShapes);
            IterateShapes(selection.All());
        }

        protected void IterateShapesInDocument(Document document)
        {
            // The total is taken from the document statistics before the walk; IterateShapes does
            // not use it.
            shapesCount = document.GetStatistics().AllObjectsCount;

            foreach (Page page in document.Pages)
            {
                if (!CheckAborted())
                    return;

                IterateShapesInPage(page);
            }

            FinalizeAction();
        }

        protected void IterateShapesInPage(Page page)
        {
            for (int i = 1; i <= page.Layers.Count; i++)
            {
                Layer layer = page.Layers[i];

                // The desktop layer is never visited.
                if (layer.IsDesktop)
                    continue;

                // A master page handled on its own keeps only its master layers.
                if (page.IsMasterPage && processMasterPageSeparetly && !layer.IsMasterPageLayer)
                    continue;

                // A layer that directly follows the desktop layer is skipped unless
                // processSpecialLayers is set.
                if (i > 1)
                {
                    Layer layer2 = page.Layers[i - 1];
                    if (layer2.IsDesktop && !processSpecialLayers)
                        continue;
                }

                if (layer.Shapes.Count > 0)
                {
                    // The top-level range is read before the drill-downs run, and is passed to
                    // IterateShapes only after the nested ranges.
                    ShapeRange allShapes = layer.Shapes.All();
                    DrillDownPowerclip(layer.Shapes);
                    DrillDownSubGroups(layer.Shapes);
                    IterateShapes(allShapes);
                }
            }

            FinalizePageAction();
        }

        /// <summary>
        /// Recurses into the contents of each clipped container, then groups inside it, and hands
        /// those contents to IterateShapes; a group inside a clip is visited through
        /// DrillDownSubGroups.
        /// </summary>
        protected void DrillDownPowerclip(Corel.Interop.CorelDRAW.Shapes shapes, ShapeRange lockedShapes = null)
        {
            foreach (Shape shape in shapes)
            {
                if (!CheckAborted(lockedShapes))
                    return;

                if (shape == null || shape.IsDeleted)
                    continue;

                if (shape.PowerClip == null)
                    continue;

                Corel.Interop.CorelDRAW.Shapes clipShapes = shape.PowerClip.Shapes;

                DrillDownPowerclip(clipShapes, lockedShapes);
                DrillDownSubGroups(clipShapes, lockedShapes);
                IterateShapes(clipShapes.All());
            }
        }



        /// <summary>
        /// Recurses into each group the same way, so groups and clips nested in any order are all
        /// reached.
        /// </summary>
        protected void DrillDownSubGroups(Corel.Interop.CorelDRAW.Shapes shapes, ShapeRange lockedShapes = null)
        {
            foreach (Shape shape in shapes)
            {
                if (!CheckAborted(lockedShapes))
                    return;

                if (shape == null || shape.IsDeleted)
                    continue;

                if (shape.Type != cdrShapeType.cdrGroupShape)
                    continue;

                Corel.Interop.CorelDRAW.Shapes groupShapes = shape.Shapes;

                DrillDownPowerclip(groupShapes, lockedShapes);
                DrillDownSubGroups(groupShapes, lockedShapes);
                IterateShapes(groupShapes.All());
            }
        }


        protected abstract void IterateShapes(ShapeRange range);

        public static string GetSimpleShapesTypeRequest(bool includeText = true, bool includeBitmaps = true, bool skipLocked = true)
        {
            return null;
        }

        public static string GetTextShapesTypeRequest(bool skipLocked = true)
        {
            return GetSimpleShapesTypeRequest(true, false, skipLocked);
        }

        protected int GetShapesCount(Corel.Interop.CorelDRAW.Shapes shapes)
        {
            return 0;
        }

        protected Application Corel

        {
            get { return document.Application; }
        }



    }
}
