using SELDANOR.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;

namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// LicenseManager.Validate in the static constructor looks up this attribute to find the
    /// provider, so removing it makes validation fail for the whole type.
    /// </summary>
    [LicenseProvider(typeof(ScriptsLicenseProvider))]
    public class PrintingPress : BaseIdNameActiveClass
    {
        private bool _usePlates;

        private decimal _plateWidth;

        private decimal _plateHeight;

        private decimal _printableAreaWidth;

        private decimal _printableAreaHeight;

        private decimal _paperGapLeft;

        private decimal _paperGapRight;

        private decimal _paperGapTop;

        private decimal _paperGapBottom;

        private HAlignEnum _imageAlignH;

        private VAlignEnum _imageAlignV;

        private decimal _imageShiftV;

        private decimal _imageShiftH;

        private List<PressPaper> _papers;

        private List<PlateElement> _elements;

        private string _extraText;

        private bool _customMarks;

        private PrintingMarks _marks;

        /// <summary>
        /// The press's id unique among all presses.
        /// </summary>
        public long UId { get; set; }

        public bool usePlates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always reports true, whatever was assigned to the setter.
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Getters in this class return fixed values and setters discard their input, so a value
        /// read back never reflects what was assigned.
        /// </summary>
        public decimal plateWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal plateHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal printableAreaWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal printableAreaHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal paperGapLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal paperGapRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal paperGapTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal paperGapBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Yields the enum's default, the member with value zero, whatever was set.
        /// </summary>
        public HAlignEnum imageAlignH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(HAlignEnum);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public VAlignEnum imageAlignV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(VAlignEnum);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal imageShiftV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public decimal imageShiftH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Callers get null here rather than an empty list, so they must check for null before
        /// enumerating or adding.
        /// </summary>
        public List<PressPaper> Papers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Returns null, like Papers, so callers must guard before iterating.
        /// </summary>
        public List<PlateElement> Elements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Returns null, not an empty string, so callers that concatenate or measure it need a null
        /// check.
        /// </summary>
        public string ExtraText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool CustomMarks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always reports true, so callers go on to read Marks, which is null.
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Returns null, so anything that reads mark settings must check for null first.
        /// </summary>
        public PrintingMarks Marks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Does no work of its own. The license is checked per type in the static constructor, not
        /// per instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrintingPress()
        {
        }

        /// <summary>
        /// Runs once per AppDomain, before the first instance is created or any static member is
        /// touched. The license check therefore happens before the instance constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PrintingPress()
        {
            // LicenseManager.Validate throws a LicenseException when the provider grants no
            // license. Because it runs in the static constructor, that exception surfaces as a
            // TypeInitializationException on first use of the type, and every later use fails the
            // same way for the rest of the AppDomain.
            LicenseManager.Validate(typeof(PrintingPress));
        }
    }
}
