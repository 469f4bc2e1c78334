/*
 * Two flow directions; TopToBottom is zero, so the default value.
 */
namespace SELDANOR.Scripts
{
    public enum FlowDirectionEnum
    { 
        TopToBottom = 0,
        LeftToRight = 1,
    }
}
