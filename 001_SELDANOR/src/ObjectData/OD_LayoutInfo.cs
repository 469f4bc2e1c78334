/*
 * Stores layout values for document data as plain read/write properties over private fields, with
 * a static field name taken from the class name.
 */
namespace SELDANOR.ObjectData
{
    /// <summary>
    /// Layout information stored with the document data.
    /// </summary>
    public class OD_LayoutInfo : SELDANOR.Common.BaseClonableClass
    {
        private bool designBorder;
        private int designN;
        /// <summary>
        /// Start and end are set independently, and nothing here keeps the start at or below the
        /// end.
        /// </summary>
        private int backDesignNStart;
        private int backDesignNEnd;
        private LayoutDesignSideEnum side;
        /// <summary>
        /// Quantity is a long, so counts beyond the int range fit, and no check rejects negative
        /// values.
        /// </summary>
        private long quantity;

        /// <summary>
        /// Gets the name of the data field.
        /// </summary>
        public static string DataFieldName
        {
            // nameof yields "OD_LayoutInfo" at compile time, so renaming the class also changes
            // this field name.
            get { return nameof(OD_LayoutInfo); }
        }

        /// <summary>
        /// Leaves every field at its default: false, zero, or the enum's zero value.
        /// </summary>
        public OD_LayoutInfo()
        {
        }

        public bool DesignBorder
        {
            get { return designBorder; }
            set { designBorder = value; }
        }

        public int DesignN
        {
            get { return designN; }
            set { designN = value; }
        }

        public int BackDesignNStart
        {
            get { return backDesignNStart; }
            set { backDesignNStart = value; }
        }

        public int BackDesignNEnd
        {
            get { return backDesignNEnd; }
            set { backDesignNEnd = value; }
        }

        public LayoutDesignSideEnum Side
        {
            get { return side; }
            set { side = value; }
        }

        public long Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
    }
}
