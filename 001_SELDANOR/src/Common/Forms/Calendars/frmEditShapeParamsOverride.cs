using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;
using System.Windows.Forms;

namespace SELDANOR.Common.Forms.Calendars
{
    public partial class frmEditShapeParamsOverride : frmBaseScriptForm
    {
    }
}
