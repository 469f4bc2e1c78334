/*
 * Export option kinds numbered 0 to 2; Alternative is default.
 */
namespace SELDANOR.Scripts
{
    public enum ExportOptionKindEnum
    {
        Alternative,

        OptionalOff,

        OptionalOn,
    }
}
