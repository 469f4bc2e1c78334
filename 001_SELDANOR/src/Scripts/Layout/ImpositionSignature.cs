using SELDANOR.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Описывает подпись. Необходим для выравенения элементов относительно друг друга.
    /// Используется также для расчета печатных знаков (меток приводки и обрезки)
    /// </summary>
    public class ImpositionSignature : BaseClonableClass
    {
        /// <summary>
        /// Coordinates and sizes use Decimal so that summing page sizes, trims and mark spaces does
        /// not build up binary rounding error.
        /// </summary>
        public Decimal LeftX { get; set; }

        public Decimal BottomY { get; set; }

        /// <summary>
        /// There is no initializer, so this list is null on a new instance until it is assigned or
        /// filled by XmlSerializer.
        /// </summary>
        public List<ImpositionSignatureItem> Items { get; set; }

        public Decimal Width { get; set; }

        public Decimal Height { get; set; }

        /// <summary>
        /// The four MarksSpace values are the room kept outside the pages on each side for trim and
        /// register marks.
        /// </summary>
        public Decimal MarksSpaceL { get; set; }

        public Decimal MarksSpaceR { get; set; }

        public Decimal MarksSpaceT { get; set; }

        public Decimal MarksSpaceB { get; set; }

        public LayoutGrid Grid { get; set; }

        /// <summary>
        /// This holds the calculation text in the object, so it is written to and read from XML
        /// with the rest of the signature.
        /// </summary>
        public String ImpositionCalculationText { get; set; }

        /// <summary>
        /// This is left out of XML, so a deserialized signature always has it null. The private
        /// setter means only this class can set it.
        /// </summary>
        [XmlIgnore]
        public FaceBackRotationKindEnum? RotationKind { get; private set; }

        /// <summary>
        /// Получает координаты точки масштабирования сигнатуры.
        /// </summary>
        /// <param name="marksResolver">Расчетчик печатных знаков.</param>
        /// <param name="x0">Возвращает координату по X.</param>
        /// <param name="y0">Возвращает координату по Y.</param>
        public void GetScaleOrigin(PrintingMarksResolver marksResolver, out Double x0, out Double y0)
        {
            x0 = 0;
            y0 = 0;
        }

        /// <summary>
        /// Определяет координаты текста на основе свойств сигнатуры.
        /// </summary>
        /// <param name="marksResolver">Печатные знаки. Для расчетов приводки относительно печатных знаков.</param>
        /// <param name="textHeight">Высота текста для определения левого нижнего угла надписи в правом верхнем</param>
        /// <param name="x0">Возвращает координаты по Х</param>
        /// <param name="y0">Возвращает координаты по Y</param>
        public void GetTextOrigin(PrintingMarksResolver marksResolver, Decimal textHeight, out Double x0, out Double y0)
        {
            x0 = 0;
            y0 = 0;
        }

        /// <summary>
        /// Получает координаты по которым должны быть расположены краска надписей с названиями красок.
        /// </summary>
        /// <param name="marksResolver">Печаьные знаки. Необходимы для отступов относительно печатных знаков.</param>
        /// <param name="x0">Возвращает координату X.</param>
        /// <param name="y0">Возвращает координату Y.</param>
        public void GetInksNamesOrigin(PrintingMarksResolver marksResolver, out Double x0, out Double y0)
        {
            x0 = 0;
            y0 = 0;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// deserializing.
        /// </summary>
        public ImpositionSignature() : base()
        {
        }

        /// <summary>
        /// Поворачивает сигнатуру вокруг вертикальной оси.
        /// </summary>
        /// <param name="kind">Метод поворота.</param>
        public void Rotate(FaceBackRotationKindEnum kind)
        {
        }

        /// <summary>
        /// Получает координаты поперечных полос обрезки
        /// </summary>
        public List<Decimal> VTrimMarksPositions()
        {
            return null;
        }

        /// <summary>
        /// Получает координаты краев поперечных полос обрезки.
        /// </summary>
        public List<Decimal> VEdgePositions()
        {
            return null;
        }

        /// <summary>
        /// Получает координаты продольных полос обрезки.
        /// </summary>
        public List<Decimal> HTrimMarksPositions()
        {
            return null;
        }

        /// <summary>
        /// Получает координаты краев продольных полос обрезки.
        /// </summary>
        public List<Decimal> HEdgePositions()
        {
            return null;
        }

        /// <summary>
        /// Получает линии обрезки продольные
        /// </summary>
        public List<LineSegment> VTrimMarks(PrintingMarksResolver marksResolver)
        {
            return null;
        }

        /// <summary>
        /// Получает горизонтальные линии обрезки.
        /// </summary>
        public List<LineSegment> HTrimMarks(PrintingMarksResolver marksResolver)
        {
            return null;
        }

        /// <summary>
        /// Получает центры полос приводки
        /// </summary>
        /// <param name="marksResolver">Печатные знаки. Для расчетов отступов для полос приводки</param>
        public List<CrossPosition> CrossesCenters(
            PrintingMarksResolver marksResolver)
        {
            return null;
        }

        /// <summary>
        /// Выравнивает сигнатуру по печатной машине.
        /// </summary>
        public void AlignToPress(PrintingPress press)
        {
        }
    }
}
