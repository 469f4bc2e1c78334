/*
 * Frame placements 0–6, None is zero; not flags: 4 | 5 gives 5, not 6.
 */
namespace SELDANOR.Scripts
{
    public enum WeekFramePositionEnum
    {
        None = 0,
        
        TopHorizontal = 1,

        BottomHorizontal = 2,

        TopBottomHorizontal = 3,

        LeftVertical = 4,
        
        RightVertical = 5,
        
        LeftRightVertical = 6,
    }
}
