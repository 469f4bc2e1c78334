/*
 * Corner shape styles; Round, implicitly zero, is the default value.
 */
namespace SELDANOR.Scripts
{
    public enum CornerRadiusTypeEnum
    {
        Round,
        Scalloped,
        Chamfered
    }
}
