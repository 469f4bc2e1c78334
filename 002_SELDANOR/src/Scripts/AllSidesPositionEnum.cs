/*
 * One side or None; None is zero, the unset default.
 */
namespace SELDANOR.Scripts
{
    public enum AllSidesPositionEnum
    { 
        None = 0,
        Left = 1,
        Right = 2,
        Top = 3,
        Bottom = 4,
    }
}
