/*
 * Which design side; Face is zero, hence any unset value.
 */
namespace SELDANOR.ObjectData
{
    public enum LayoutDesignSideEnum
    { 
        Face = 0,
        Back = 1,
    }
}
