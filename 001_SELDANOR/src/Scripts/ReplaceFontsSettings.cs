/*
 * Settings for a font-replacement script, with a single GroupByName flag.
 */
namespace SELDANOR.Scripts
{
    public class ReplaceFontsSettings : BaseScriptSettings
    {
        #region Objects

        bool _groupByName;

        public bool GroupByName
        {
            get { return _groupByName; }
            set { _groupByName = value; }
        }

        #endregion Objects
    }
}
