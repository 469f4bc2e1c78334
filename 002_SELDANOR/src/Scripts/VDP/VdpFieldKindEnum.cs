using System;
using System.Collections.Generic;

namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Варианты полей
    /// </summary>
    public enum VdpFieldKindEnum
    {
        /// <summary>
        /// None is 0 and marks an invalid field, so an unset kind is always treated as an invalid
        /// field. Implicit values follow declaration order.
        /// </summary>
        None,// ничего, недопустимый тип поля
        Number,     // порядковый номер записи
        Ticket,     // структурированный билет
        FileField,  // файл
        Random,     // случайное целое
        FieldsGroup,// Группа полей
        List,       // списочное поле
    }
}
