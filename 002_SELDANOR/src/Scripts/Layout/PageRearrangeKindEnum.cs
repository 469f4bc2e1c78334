namespace SELDANOR.Scripts.Layout
{
    public enum PageRearrangeKindEnum
    { 
        /// <summary>
        /// SaddleStitch is 0 and is the default binding.
        /// </summary>
        SaddleStitch,      // скрепка
        PerfectBound,       // термоклей
        CutStack,           // без переплета, резка стопой
    }

}
