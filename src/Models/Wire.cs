/*
 * Bindable model of one wire: ID, sequence, name and colour, a result string, Show and Enable
 * values of mixed bool and string type, dim-group, lighthead-action and input-set data, several
 * _L017 values, a sort key and an output selection flag. It implements ICheckItem, so a list of
 * wires can feed CheckListView, which reads and writes IsSelected_Output. Every setter passes its
 * own name to SetProperty. Nested collections are held by reference, so two wires given the same
 * collection share it.
 */
using System;
using System.Collections.ObjectModel;

using BindingLibrary;
using LightbarSetting.Interfaces;

namespace LightbarSetting.Models
{
    public class Wire : NotifyPropertyBase, ICheckItem
    {
        #region Fields
        private string _WireID;
        private int _WireSeq;
        private string _WireName;
        private string _WireColor;
        private string _SetResult;
        private bool _ShowInInputWires;
        /// <summary>
        /// EnableInInputWires starts true; the other bool flags start false.
        /// </summary>
        private bool _EnableInInputWires = true;
        /// <summary>
        /// ShowInDimValue, ShowDim, ShowInPrecedence, ShowInOutput and ShowInOverview are strings
        /// that start null, while ShowInInputWires and ShowInOverviewBtn are bools.
        /// </summary>
        private String _ShowInDimValue;
        private String _ShowDim;
        private String _ShowInPrecedence;
        private String _ShowInOutput;
        private String _ShowInOverview;
        private bool _ShowInOverviewBtn;
        /// <summary>
        /// Collections start null and must be assigned before use. DimGroupSet is held separately
        /// and is not checked to be a member of DimGroupData.
        /// </summary>
        private ObservableCollection<DimGroup> _DimGroupData;
        private DimGroup _DimGroupSet;
        private ObservableCollection<LightheadActionSet> _LightheadActionSetData;
        private ObservableCollection<InputSet> _InputSetData;
        /// <summary>
        /// Likewise, ConfigSelectedInputSet need not be an item of InputSetData.
        /// </summary>
        private InputSet _ConfigSelectedInputSet;
        /// <summary>
        /// The _L017 values are independent fields; none is derived from LightheadActionSetData or
        /// from the others.
        /// </summary>
        private string _WireTAPattern_L017;
        private int _WireTANum_L017;
        private double _WireTAScore_L017;
        private string _WirePulsePattern_L017;
        /// <summary>
        /// Backs Sort; its lower-case name differs from the other fields, but it works the same
        /// way.
        /// </summary>
        private int _sort;
        private bool _IsSelected_Output;
        #endregion
        #region Properties
        public string WireID
        {
            get { return this._WireID; }
            set { SetProperty(ref this._WireID, value, "WireID"); }
        }
        public int WireSeq
        {
            get { return this._WireSeq; }
            set { SetProperty(ref this._WireSeq, value, "WireSeq"); }
        }
        public string WireName
        {
            get { return this._WireName; }
            set { SetProperty(ref this._WireName, value, "WireName"); }
        }
        public string WireColor
        {
            get { return this._WireColor; }
            set { SetProperty(ref this._WireColor, value, "WireColor"); }
        }
        public string SetResult
        {
            get { return this._SetResult; }
            set { SetProperty(ref this._SetResult, value, "SetResult"); }
        }
        public bool ShowInInputWires
        {
            get { return this._ShowInInputWires; }
            set { SetProperty(ref this._ShowInInputWires, value, "ShowInInputWires"); }
        }
        public bool EnableInInputWires
        {
            get { return this._EnableInInputWires; }
            set { SetProperty(ref this._EnableInInputWires, value, "EnableInInputWires"); }
        }
        public String ShowInDimValue
        {
            get { return this._ShowInDimValue; }
            set { SetProperty(ref this._ShowInDimValue, value, "ShowInDimValue"); }
        }
        public String ShowDim
        {
            get { return this._ShowDim; }
            set { SetProperty(ref this._ShowDim, value, "ShowDim"); }
        }
        public String ShowInPrecedence
        {
            get { return this._ShowInPrecedence; }
            set { SetProperty(ref this._ShowInPrecedence, value, "ShowInPrecedence"); }
        }
        public String ShowInOutput
        {
            get { return this._ShowInOutput; }
            set { SetProperty(ref this._ShowInOutput, value, "ShowInOutput"); }
        }
        public String ShowInOverview
        {
            get { return this._ShowInOverview; }
            set { SetProperty(ref this._ShowInOverview, value, "ShowInOverview"); }
        }
        public bool ShowInOverviewBtn
        {
            get { return this._ShowInOverviewBtn; }
            set { SetProperty(ref this._ShowInOverviewBtn, value, "ShowInOverviewBtn"); }
        }
        public ObservableCollection<DimGroup> DimGroupData
        {
            get { return this._DimGroupData; }
            set { SetProperty(ref this._DimGroupData, value, "DimGroupData"); }
        }
        public DimGroup DimGroupSet
        {
            get { return this._DimGroupSet; }
            set { SetProperty(ref this._DimGroupSet, value, "DimGroupSet"); }
        }
        public ObservableCollection<LightheadActionSet> LightheadActionSetData
        {
            get { return this._LightheadActionSetData; }
            // Replacing the collection goes through this setter, and adding items goes through the
            // collection's CollectionChanged. LightScore or ShortLightGroup changes inside a
            // LightheadActionSet raise nothing.
            set { SetProperty(ref this._LightheadActionSetData, value, "LightheadActionSetData"); }
        }
        public ObservableCollection<InputSet> InputSetData
        {
            get { return this._InputSetData; }
            set { SetProperty(ref this._InputSetData, value, "InputSetData"); }
        }
        public InputSet ConfigSelectedInputSet
        {
            get { return this._ConfigSelectedInputSet; }
            set { SetProperty(ref this._ConfigSelectedInputSet, value, "ConfigSelectedInputSet"); }
        }
        public string WireTAPattern_L017
        {
            get
            {
                return _WireTAPattern_L017;
            }
            set
            {
                this.SetProperty(ref this._WireTAPattern_L017, value, "WireTAPattern_L017");
            }
        }
        /// <summary>
        /// WireTANum_L017 and WireTAScore_L017 start at 0, and any value is accepted.
        /// </summary>
        public int WireTANum_L017
        {
            get
            {
                return _WireTANum_L017;
            }
            set
            {
                this.SetProperty(ref this._WireTANum_L017, value, "WireTANum_L017");
            }
        }
        public double WireTAScore_L017
        {
            get
            {
                return _WireTAScore_L017;
            }
            set
            {
                this.SetProperty(ref this._WireTAScore_L017, value, "WireTAScore_L017");
            }
        }
        public string WirePulsePattern_L017
        {
            get
            {
                return _WirePulsePattern_L017;
            }
            set
            {
                this.SetProperty(ref this._WirePulsePattern_L017, value, "WirePulsePattern_L017");
            }
        }

        /// <summary>
        /// Sort is an int that starts at 0; nothing here orders a collection by it.
        /// </summary>
        public int Sort
        {
            get
            {
                return _sort;
            }

            set
            {
                this.SetProperty(ref this._sort, value, "Sort");
            }
        }

        /// <summary>
        /// Ticked in the Output 1 list.
        /// </summary>
        public bool IsSelected_Output
        {
            get { return this._IsSelected_Output; }
            // CheckListView's CheckAllItems sets this on each wire, and UpdateSelectAllState
            // counts it. Within that control the count is redone only after a box click, so a
            // change made from code shows in the select-all state only after the next click.
            set { SetProperty(ref this._IsSelected_Output, value, "IsSelected_Output"); }
        }
        #endregion

    }
}
