using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using Application = Corel.Interop.CorelDRAW.Application;

namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Описывает приводку этикеток.
    /// </summary>
    public class ImpositionHandlerLabels : ImpositionHandlerBase
    {
        /// <summary>
        /// The document is readonly, so the handler stays bound to one document after it is built.
        /// The application and label fields are not readonly and can be reassigned inside the
        /// class.
        /// </summary>
        private readonly Document document;
        private Application corelApp;
        /// <summary>
        /// These are the label settings the handler lays out. Keep them in step with the document
        /// the handler was built for.
        /// </summary>
        private LayoutLabel label;

        /// <summary>
        /// Создает новый объект ImpositionHandlerLabels.
        /// </summary>
        /// <param name="corelApp">Ссылка на CorelDRAW.</param>
        /// <param name="document">Документ, в который сигнатура.</param>
        /// <param name="label">Свойства этикетки.</param>
        /// <param name="commonSettings">Общие параметры для скриптов CorelDRAW.</param>
        public ImpositionHandlerLabels(Application corelApp, Document document,
            LayoutLabel label, CommonScriptsSettings commonSettings)
        {
        }

        /// <summary>
        /// Проверяет возможность приводки этикетки.
        /// </summary>
        public override CheckupMessage CheckParams()
        {
            return null;
        }

        /// <summary>
        /// Выполняет приводку.
        /// </summary>
        public CheckupMessage Action()
        {
            return null;
        }
    }
}
