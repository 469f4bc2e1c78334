using System;

namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Описывает сообщение о текущем шаге приводки.
    /// </summary>
    public class ImpositionStepEventEventArgs : EventArgs
    {
        /// <summary>
        /// There is no initializer, so handlers must accept a null message.
        /// </summary>
        public String Msg { get; set; }
    }
}
