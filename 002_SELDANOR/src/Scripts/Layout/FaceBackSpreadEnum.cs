using System;

namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Порядок печати на листовом оборудовании
    /// </summary>
    public enum FaceBackSpreadEnum
    {
        /// <summary>
        /// Single is 0 and the default. In the other names, FB means the first pass prints the face
        /// and BF means it prints the back.
        /// </summary>
        Single,     // односторонняя печать
        /// <summary>
        /// The H and V in the names give the axis around which the sheet turns for the second pass.
        /// </summary>
        DoubleH_FB, // двусторонняя печать с горизонтальным переворотом второй станции, первая станция производит печать лицевой стороны
        DoubleH_BF, // двусторонняя печать с горизонтальным переворотом второй станции, первая станция производит печать оборота
        DoubleV_FB, // двусторонняя печать с вертикальным переворотом второй станции, первая станция производит печать лицевой стороны
        DoubleV_BF, // двусторонняя печать с вертикальным переворотом второй станции, первая станция производит печать оборота
    }
}
