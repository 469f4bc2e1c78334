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
        /// Восстанавливает маркеры из копии
        /// </summary>
        public override void Restore()
        {
            // Each marker is rebuilt only when its backup exists; a missing backup leaves the
            // current marker as it is.
            if (face_marker_bck != null)
            {
                fline = new FmlNumLine(face_marker_bck);
            }
            if (иней_marker_bck != null)
            {
                вфывфы = new FmlNumLine(иней_marker_bck);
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
                // order and the order inside each group are kept.
                this.Items.ForEach(d => {
                    lst.AddRange(d);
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
