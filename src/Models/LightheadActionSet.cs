/*
 * Bindable model holding the settings of one LightheadActionSet entry, each property backed by a
 * private field. Most setters write through SetProperty from NotifyPropertyBase and pass their own
 * name as a literal string. Reference-typed values such as LHFlash, LHGroup and TAArrow are stored
 * as given, so two sets assigned the same instance share it.
 */
using BindingLibrary;
using System;

namespace LightbarSetting.Models
{
    public class LightheadActionSet : NotifyPropertyBase
    {
        #region Fields
        /// <summary>
        /// LightScore starts at 1 rather than 0, and ShortLightGroup starts empty rather than null.
        /// </summary>
        private Double _LightScore = 1;
        private string _ShortLightGroup = string.Empty;
        private string _LHObjName;
        private ColorPlayOrder _ColorPlayOrder;
        private string _ActionType;
        private string _ActionAbbr;
        private string _Steady;
        private Flash _LHFlash;
        private Group _LHGroup;
        /// <summary>
        /// Kept as text; nothing here checks that it holds a number.
        /// </summary>
        private string _LHDelay;
        private string _LHSetResult;
        private TAArrow _TAArrow;
        #endregion
        #region Properties
        public string LHObjName
        {
            get { return this._LHObjName; }
            // The name passed must match the property's own name, so renaming the property means
            // editing this string too.
            set { SetProperty(ref this._LHObjName, value, "LHObjName"); }
        }
        public ColorPlayOrder ColorPlayOrder
        {
            get { return this._ColorPlayOrder; }
            set { SetProperty(ref this._ColorPlayOrder, value, "ColorPlayOrder"); }
        }

        public string ActionType
        {
            get { return this._ActionType; }
            set { SetProperty(ref this._ActionType, value, "ActionType"); }
        }

        public string ActionAbbr
        {
            get { return this._ActionAbbr; }
            set { SetProperty(ref this._ActionAbbr, value, "ActionAbbr"); }
        }

        public string Steady
        {
            get { return this._Steady; }
            set { SetProperty(ref this._Steady, value, "Steady"); }
        }

        public Flash LHFlash
        {
            get { return this._LHFlash; }
            // Only assigning a different Flash object passes through this setter; changing a
            // member of the stored Flash does not.
            set { SetProperty(ref this._LHFlash, value, "LHFlash"); }
        }

        public Group LHGroup
        {
            get { return this._LHGroup; }
            set { SetProperty(ref this._LHGroup, value, "LHGroup"); }
        }

        public string LHDelay
        {
            get { return this._LHDelay; }
            set { SetProperty(ref this._LHDelay, value, "LHDelay"); }
        }
        public string LHSetResult
        {
            get { return this._LHSetResult; }
            set { SetProperty(ref this._LHSetResult, value, "LHSetResult"); }
        }
        public TAArrow TAArrow
        {
            get { return this._TAArrow; }
            set { SetProperty(ref this._TAArrow, value, "TAArrow"); }
        }

        /// <summary>
        /// Unlike the other members, LightScore and ShortLightGroup set their fields directly and
        /// raise no change notification, so bound views will not see updates to them.
        /// </summary>
        public Double LightScore
        {
            get
            {
                return _LightScore;
            }
            set
            {
                _LightScore = value;
            }
        }
        public string ShortLightGroup
        {
            get
            {
                return _ShortLightGroup;
            }
            set
            {
                _ShortLightGroup = value;
            }
        }
        #endregion

    }
}
