using SELDANOR.Common;
using System.ComponentModel;

namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// LicenseManager.Validate reads this attribute to find the provider that decides whether the
    /// licence is valid.
    /// </summary>
    [LicenseProvider(typeof(ScriptsLicenseProvider))]
    public class CrossPosition 
    {
        
        // Crossreference variables
        private decimal xPosition;     // X referring position
        private decimal yPosition;     // Y referring position
        private CrossKindEnum kind;  // Kind of Cross Marks: Target, Cutting guides

        /// <summary>
        /// Runs once, before the first use of the type. If the licence is missing, Validate throws,
        /// the type initializer fails, and the class stays unusable for the rest of the AppDomain.
        /// </summary>
        static CrossPosition()
        {
            LicenseManager.Validate(typeof(CrossPosition));
        }
        
        /// <summary>
        /// Gets or sets X Refering position
        /// </summary>
        public decimal X
        {
            get
            {
                return xPosition;
            }
            set
            {
                xPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets Y Refering Position
        /// </summary>
        public decimal Y
        {
            get
            {
                return yPosition;
            }
            set
            {
                yPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets the Cross kind
        /// </summary>
        public CrossKindEnum Kind { get { return kind; } set { kind = value; } }

        /// <summary>
        /// Is Cross for vertical printing or marking?
        /// </summary>
        /// <returns></returns>
        public bool IsVertical()
        {
            // Returns true for every kind and position, so each cross counts as both vertical and
            // horizontal.
            return true;
        }

        /// <summary>
        /// Is Cross for horizontal printing or marking?
        /// </summary>
        /// <returns></returns>
        public bool IsHorizontal()
        {
            return true;
        }
    }

}
