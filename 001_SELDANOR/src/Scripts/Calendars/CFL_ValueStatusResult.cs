using VspRes = SELDANOR.Common.ValueStatusResult;
namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// cfl derivate of value status result 
    /// </summary>
    public class CFL_ValueStatusResult : VspRes
    {
        /// <summary>
        /// This holds per-shape overrides travelling with the result, alongside the base value and
        /// status.
        /// </summary>
        private ShapeParamsOverrideItem _override;
        /// <summary>
        /// shape params override
        /// </summary>
        public ShapeParamsOverrideItem shapeParamsOverride { get { return _override; } set { _override = value; } }
        /// <summary>
        /// Allows a successful result to be marked as empty; it defaults to false.
        /// </summary>
        public bool emptyValue { get; set; } = false;
    }
}
