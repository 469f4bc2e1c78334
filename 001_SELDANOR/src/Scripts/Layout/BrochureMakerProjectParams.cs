using System.ComponentModel;

namespace SELDANOR.Scripts.Layout
{
    /// <summary>Brochure maker project params.</summary>
    [LicenseProvider(typeof(ScriptsLicenseProvider))]
    public class BrochureMakerProjectParams : IImpositionable
    {
        private PageRearrangeKindEnum pageRearrangeKind;

        /// <summary>
        /// Chooses how pages are reordered for the brochure. Reset sets None.
        /// </summary>
        public PageRearrangeKindEnum PageRearrangeKind
        {
            get
            {
                return pageRearrangeKind;
            }
            set
            {
                pageRearrangeKind = value;
            }
        }

        /// <summary>
        /// The field and property keep this spelling. Renaming the property would change the
        /// serialized element name.
        /// </summary>
        private int prefectBoundGroupSize;

        /// <summary>
        /// Pages per group when pages are grouped for binding. Reset sets 0.
        /// </summary>
        public int PrefectBoundGroupSize
        {
            get
            {
                return prefectBoundGroupSize;
            }
            set
            {
                prefectBoundGroupSize = value;
            }
        }

        private bool addExtraPagesIntoLastGroup;

        public bool AddExtraPagesIntoLastGroup
        {
            get
            {
                return addExtraPagesIntoLastGroup;
            }
            set
            {
                addExtraPagesIntoLastGroup = value;
            }
        }

        private bool scalePage;

        /// <summary>
        /// When true, pages are scaled to FinalSizeX by FinalSizeY.
        /// </summary>
        public bool ScalePage
        {
            get
            {
                return scalePage;
            }
            set
            {
                scalePage = value;
            }
        }

        private decimal finalSizeX;

        public decimal FinalSizeX
        {
            get
            {
                return finalSizeX;
            }
            set
            {
                finalSizeX = value;
            }
        }

        private decimal finalSizeY;

        public decimal FinalSizeY
        {
            get
            {
                return finalSizeY;
            }
            set
            {
                finalSizeY = value;
            }
        }

        private bool singleSidedCutStack;

        public bool SingleSidedCutStack
        {
            get
            {
                return singleSidedCutStack;
            }
            set
            {
                singleSidedCutStack = value;
            }
        }

        private long pressID;

        public long PressID
        {
            get
            {
                return pressID;
            }
            set
            {
                pressID = value;
            }
        }

        private long paperID;

        public long PaperID
        {
            get
            {
                return paperID;
            }
            set
            {
                paperID = value;
            }
        }

        private bool respectPaperMargins;

        public bool RespectPaperMargins
        {
            get
            {
                return respectPaperMargins;
            }
            set
            {
                respectPaperMargins = value;
            }
        }

        private bool shiftContent;

        public bool ShiftContent
        {
            get
            {
                return shiftContent;
            }
            set
            {
                shiftContent = value;
            }
        }

        /// <summary>
        /// Content offsets in millimetres, applied when ShiftContent is true.
        /// </summary>
        private decimal shiftOddH;

        public decimal ShiftOddH
        {
            get
            {
                return shiftOddH;
            }
            set
            {
                shiftOddH = value;
            }
        }

        private decimal shiftOddV;

        public decimal ShiftOddV
        {
            get
            {
                return shiftOddV;
            }
            set
            {
                shiftOddV = value;
            }
        }

        private decimal shiftEvenH;

        public decimal ShiftEvenH
        {
            get
            {
                return shiftEvenH;
            }
            set
            {
                shiftEvenH = value;
            }
        }

        private decimal shiftEvenV;

        public decimal ShiftEvenV
        {
            get
            {
                return shiftEvenV;
            }
            set
            {
                shiftEvenV = value;
            }
        }

        private CreepKindEnum creepKind;

        public CreepKindEnum CreepKind
        {
            get
            {
                return creepKind;
            }
            set
            {
                creepKind = value;
            }
        }

        private CreepPaperKindEnum creepPaperKind;

        public CreepPaperKindEnum CreepPaperKind
        {
            get
            {
                return creepPaperKind;
            }
            set
            {
                creepPaperKind = value;
            }
        }

        private decimal creepPaperWeightGrPerSqM;

        /// <summary>
        /// Paper weight in grams per square metre.
        /// </summary>
        public decimal CreepPaperWeightGrPerSqM
        {
            get
            {
                return creepPaperWeightGrPerSqM;
            }
            set
            {
                creepPaperWeightGrPerSqM = value;
            }
        }

        private decimal paperCaliperMM;

        public decimal PaperCaliperMM
        {
            get
            {
                return paperCaliperMM;
            }
            set
            {
                paperCaliperMM = value;
            }
        }

        /// <summary>
        /// Computed from PaperCaliperMM on every read, so it is left out of XML to avoid storing a
        /// value that could disagree with the caliper.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double CreepValueMM
        {
            get
            {
                // The creep value is the paper caliper converted to double. It ignores CreepKind,
                // CreepPaperKind and CreepPaperWeightGrPerSqM. After Reset the caliper is 0, so
                // the creep is 0 until a caliper is set, for example 0.1 mm gives 0.1.
                return System.Convert.ToDouble(this.PaperCaliperMM);
            }
        }

        private SELDANOR.Common.FaceBackRotationKindEnum faceBackRotationKind;

        public SELDANOR.Common.FaceBackRotationKindEnum FaceBackRotationKind
        {
            get
            {
                return faceBackRotationKind;
            }
            set
            {
                faceBackRotationKind = value;
            }
        }

        /// <summary>
        /// Rotation angle in degrees. Reset sets 0.
        /// </summary>
        private int forceRotateAngle;

        public int ForceRotateAngle
        {
            get
            {
                return forceRotateAngle;
            }
            set
            {
                forceRotateAngle = value;
            }
        }

        private decimal bleedMM;

        public decimal BleedMM
        {
            get
            {
                return bleedMM;
            }
            set
            {
                bleedMM = value;
            }
        }

        private SeparationColorInfoList inks;

        /// <summary>
        /// Separation inks to output. This can be null because Reset does not set it.
        /// </summary>
        public SeparationColorInfoList Inks
        {
            get
            {
                return inks;
            }
            set
            {
                inks = value;
            }
        }

        private bool elementTrimMarks;

        public bool ElementTrimMarks
        {
            get
            {
                return elementTrimMarks;
            }
            set
            {
                elementTrimMarks = value;
            }
        }

        private bool elementCrosses;

        public bool ElementCrosses
        {
            get
            {
                return elementCrosses;
            }
            set
            {
                elementCrosses = value;
            }
        }

        private bool elementScale;

        public bool ElementScale
        {
            get
            {
                return elementScale;
            }
            set
            {
                elementScale = value;
            }
        }

        private bool elementInks;

        public bool ElementInks
        {
            get
            {
                return elementInks;
            }
            set
            {
                elementInks = value;
            }
        }

        private bool elementPrintableCrosses;

        public bool ElementPrintableCrosses
        {
            get
            {
                return elementPrintableCrosses;
            }
            set
            {
                elementPrintableCrosses = value;
            }
        }

        private bool elementGuides;

        public bool ElementGuides
        {
            get
            {
                return elementGuides;
            }
            set
            {
                elementGuides = value;
            }
        }

        private string extraText;

        public string ExtraText
        {
            get
            {
                return extraText;
            }
            set
            {
                extraText = value;
            }
        }

        /// <summary>
        /// Always true and has no setter. XML serialization needs a setter, so the attribute keeps
        /// it out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PlaceDesignsIntoImposition
        {
            get
            {
                // Designs are always placed into the imposition from this project kind, whatever
                // the other settings are.
                return true;
            }
        }

        private bool convertToCurves;

        public bool ConvertToCurves
        {
            get
            {
                return convertToCurves;
            }
            set
            {
                convertToCurves = value;
            }
        }

        private bool processPageNumbers;

        public bool ProcessPageNumbers
        {
            get
            {
                return processPageNumbers;
            }
            set
            {
                processPageNumbers = value;
            }
        }

        /// <summary>
        /// Restores every stored setting to its standard default. Inks is the only field not
        /// assigned here, so it keeps whatever list it held before, or null on a fresh instance.
        /// </summary>
        public void Reset()
        {
            // With no page rearrangement, the group size and extra-page options below have no
            // grouping to act on.
            this.PageRearrangeKind = SELDANOR.Scripts.Layout.PageRearrangeKindEnum.None;
            // A group size of 0 means no perfect-bound grouping has been chosen.
            this.PrefectBoundGroupSize = 0;
            this.AddExtraPagesIntoLastGroup = true;
            this.ScalePage = true;
            // Final size X 297 by Y 210 is the A4 sheet in landscape, in millimetres.
            this.FinalSizeX = 297;
            this.FinalSizeY = 210;
            this.SingleSidedCutStack = true;
            // ID 0 means no press or paper is selected.
            this.PressID = 0;
            this.PaperID = 0;
            this.RespectPaperMargins = true;
            this.ShiftContent = true;
            // Odd and even pages shift in opposite horizontal directions by the same amount, +2
            // and -2. Both get the same vertical shift of 0.5.
            this.ShiftOddH = 2;
            this.ShiftOddV = 0.5M;
            this.ShiftEvenH = -2;
            this.ShiftEvenV = 0.5M;
            // The default creep kind works from the basic paper weight, 80 g/m², rather than a
            // measured caliper.
            this.CreepKind = SELDANOR.Scripts.Layout.CreepKindEnum.OutsideSpineOddPageContentSquare;
            this.CreepPaperKind = SELDANOR.Scripts.Layout.CreepPaperKindEnum.BasicWeight;
            this.CreepPaperWeightGrPerSqM = 80;
            // A caliper of 0 makes CreepValueMM zero.
            this.PaperCaliperMM = 0;
            this.FaceBackRotationKind = SELDANOR.Common.FaceBackRotationKindEnum.No;
            this.ForceRotateAngle = 0;
            // A 1 mm bleed is added around each page.
            this.BleedMM = 1;
            this.ElementTrimMarks = true;
            this.ElementCrosses = true;
            this.ElementScale = true;
            this.ElementInks = true;
            this.ElementPrintableCrosses = true;
            this.ElementGuides = true;
            // An empty string, not null, so code that reads ExtraText gets a string.
            this.ExtraText = "";
            this.ConvertToCurves = true;
            this.ProcessPageNumbers = true;
        }

        static BrochureMakerProjectParams()
        {
            // Runs once, before the first instance is created or any static member is used. If
            // validation throws, the type initializer fails and every later use of this class
            // throws TypeInitializationException.
            LicenseManager.Validate(typeof(BrochureMakerProjectParams));
        }
    }
}
