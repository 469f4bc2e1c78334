/*
 * Serializable settings for an outline-adjusting script: Change* flags say whether width, scaling,
 * position, corners or caps are touched, and paired fields hold the value to apply. Each property
 * only reads or writes its backing field, with no validation, defaults or change notification.
 * Anything that reads these settings must check a Change* flag before using the value paired with
 * it.
 */
using SELDANOR.Common;
using System;

namespace SELDANOR.Scripts
{
    /// <summary>
    /// Runtime serialization stores the private fields, so renaming or retyping a field changes the
    /// stored form.
    /// </summary>
    [Serializable]
    public class AdjustOutlinesSettings : BaseScriptSettings
    {
        #region Objects
        bool _changeWidth;
        bool _changeScaling;
        bool _changePosition;
        bool _changeCorners;
        bool _changeCaps;
        /// <summary>
        /// Its property name, ProcessEverySymbol, matches CheckEverySymbol in ReplaceColorSettings.
        /// </summary>
        bool _processEverySymbol;
        /// <summary>
        /// Corners and Caps are plain ints with no range check; any int is accepted as it stands.
        /// </summary>
        int _corners;
        bool _scalingOn;
        int _caps;
        bool _positionBehind;

        /// <summary>
        /// The width values below are kept in points whatever _units holds; nothing in this class
        /// converts between units.
        /// </summary>
        UnitsEnum _units;
        double _minWidthPt;
        double _roundUpWidthPt;

        public bool ChangeWidth
        {
            get { return _changeWidth; }
            set { _changeWidth = value; }
        }

        public bool ChangeScaling
        {
            get { return _changeScaling; }
            set { _changeScaling = value; }
        }

        public bool ScalingOn
        {
            get { return _scalingOn; }
            set { _scalingOn = value; }
        }

        public bool ChangePosition
        {
            get { return _changePosition; }
            set { _changePosition = value; }
        }

        public bool PositionBehind
        {
            get { return _positionBehind; }
            set { _positionBehind = value; }
        }

        public bool ChangeCorners
        {
            get { return _changeCorners; }
            set { _changeCorners = value; }
        }

        public int Corners
        {
            get { return _corners; }
            set { _corners = value; }
        }

        public bool ChangeCaps
        {
            get { return _changeCaps; }
            set { _changeCaps = value; }
        }

        public int Caps
        {
            get { return _caps; }
            set { _caps = value; }
        }

        public bool ProcessEverySymbol
        {
            get { return _processEverySymbol; }
            set { _processEverySymbol = value; }
        }

        public UnitsEnum Units
        {
            get { return _units; }
            set { _units = value; }
        }

        public double MinWidthPt
        {
            get { return _minWidthPt; }
            set { _minWidthPt = value; }
        }

        public double RoundUpWidthPt
        {
            get {  return _roundUpWidthPt; }
            set {  _roundUpWidthPt = value; }
        }
        #endregion Objects
    }
}
