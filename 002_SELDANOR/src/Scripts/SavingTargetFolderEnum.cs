/*
 * Where saves go, numbered 0 to 3; SameAsDocument is default.
 */
namespace SELDANOR.Scripts
{
    public enum SavingTargetFolderEnum
    {
        SameAsDocument,
        LastUsed,
        Request,
        Fixed
    }
}
