using System.Collections.Generic;
using SELDANOR.Forms;
using SELDANOR.Classes.Parsers.FontsClasses;

namespace SELDANOR.Scripts.Fonts
{
    /// <summary>
    /// Группированный список пар шрифтов
    /// </summary>
    public partial class GroupFontsPairList : FontsPairListBase
    {
        
        /// <summary>
        /// Текущий список кегелей
        /// </summary>
        private readonly List<GroupFontsPair> list_fonts_Pair = new List<GroupFontsPair>();
        /// <summary>
        /// Список шрифтов в порядке добавления
        /// </summary>
        public List<GroupFontsPair> Items
        {
            get
            {
                // This returns the live list itself, so callers that change it change this object.
                return list_fonts_Pair;
            }
        }
        /// <summary>
        /// Восстанавливает исходные шрифты групп и их пар
        /// </summary>
        public override void Restore()
        {
            foreach (var group in list_fonts_Pair)
            {
                group.Restore();
                group.Children.ForEach(d => d.Restore());
            }
        }
        /// <summary>
        /// Разгруппированный список (только для чтения)
        /// </summary>
        public override List<FontsPair> UngrouppedItems
        {
            get
            {
                List<FontsPair> lst = new List<FontsPair>();
                // A new list is built on every read, so edits to it never reach the groups; group
                // order is kept, and each group's pairs come in the order of its Children.
                this.Items.ForEach(d => {
                    lst.AddRange(d.Children);
                });
                return lst;
            }
        }
        /// <summary>
        /// This blocks creating an instance without a source list.
        /// </summary>
        private GroupFontsPairList()
        { }
        /// <summary>
        /// Создает объект группированного списка на основе указанного списка
        /// </summary>
        /// <param name="fontsList">Список, на основе которого создается группированный список</param>
        public GroupFontsPairList (FontsPairList fontsList)
        {
            this.Add(fontsList);
        }
    }
}
