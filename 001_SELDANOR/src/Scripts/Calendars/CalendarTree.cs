using System.Collections.Generic;
using Corel.Interop.CorelDRAW;
using Corel.Interop.VGCore;
using System.Xml.Serialization;
using SELDANOR.Common;


namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// Holds the drawer nodes as a flat list and reports errors through its CheckupMessage base.
    /// </summary>
    public class CalendarTree : CheckupMessage
    {
        public List<CalendarItemDrawer> Tree
        {
            get;
            set;
        }

        public CalendarTree()
        {

        }

        public  CalendarItemDrawer FindNode(CalendarTreeItemEnum kind, bool notEmpty = true)
        {
            // This always returns null, whatever kind is asked for.
            return null;
        }

        /// <summary>
        /// Sets error message by the ID of resources.
        /// </summary>
        public void SetErrorMessageByID(string msgID)
        {
        }

    }


}
