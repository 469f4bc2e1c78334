/*
 * Settings for a colour-replacement script, held as four boolean flags whose properties only read
 * and write their backing fields. Unlike AdjustOutlinesSettings, it carries no Serializable
 * attribute.
 */
namespace SELDANOR.Scripts
{
    public class ReplaceColorSettings : BaseScriptSettings
    {
        #region Objects

        /// <summary>
        /// All four flags default to false until they are set.
        /// </summary>
        bool _skipTints;
        bool _checkEverySymbol;
        bool _treateAsVectorImageBW;
        bool _treateAsVectorImageMonotone;

        public bool SkipTints
        {
            get { return _skipTints; }
            set { _skipTints = value; }
        }

        public bool CheckEverySymbol
        {
            get { return _checkEverySymbol; }
            set { _checkEverySymbol = value; }
        }

        public bool TreateAsVectorImageBW
        {
            get { return _treateAsVectorImageBW; }
            set { _treateAsVectorImageBW = value; }
        }

        public bool TreateAsVectorImageMonotone
        {
            get { return _treateAsVectorImageMonotone; }
            set { _treateAsVectorImageMonotone = value; }
        }
        #endregion Objects
    }
}
