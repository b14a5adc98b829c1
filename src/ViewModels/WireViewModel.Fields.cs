/*
 * Holds the wire screen's state. The constructor stores the Step01 choices and loads the lookup
 * lists: dim groups, phase groups, colour play orders, ambient light, delay, Output 2 and four
 * flash lists. It then builds the wire list with ReloadWire and gives it defaults with
 * SetWiresDefaultValue. Every public property raises a change notice through SetProperty, so views
 * bound to this class see the lists and selections that the Burn, Import and Firmware commands
 * read and replace. The preview helpers forward wire and head settings to the static
 * LightbarPreview, so all instances share one preview.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BindingLibrary;
using log4net;
using LightbarSetting.Common.FileProcess;
using LightbarSetting.Functions;
using LightbarSetting.Models;
using LightbarSetting.Preview;
using LightbarSetting.RS232;
using LightbarSetting.Views;

namespace LightbarSetting.ViewModels
{
    /// <summary>
    /// Wire screen: the bar chosen in Step01, the models it loads and the state the view binds.
    /// </summary>
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region Fields
        /// <summary>
        /// One logger serves the whole partial class; each command handler logs the exceptions it
        /// catches through it, prefixed with the command's name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(WireViewModel));

        private WireModel wm = new WireModel();
        /// <summary>
        /// Shared by two users: the constructor loads the LH, bar, pulse and TA flash lists from
        /// it, and ImportCmd hands it to BurnLineModel when it applies the bar's lines.
        /// </summary>
        private FlashModel FM = new FlashModel();
        private PatternCodeModel pcm = new PatternCodeModel();
        private CableExitModel cableExitMod = new CableExitModel();
        /// <summary>
        /// FirmwareCmd uses this to read the flasher path from Config.ini, calling InitInI before
        /// each piniFile_Read.
        /// </summary>
        private FileControls f_FileControl = new FileControls();
        /// <summary>
        /// The port this screen burns through: BurnCmd passes it to vmBurn.Burn, which runs on a
        /// thread-pool task while the modal BurnProgressBar is open.
        /// </summary>
        private SerialPortControl serialPort = new SerialPortControl();
        private InterfaceCheckFunctions ICF = new InterfaceCheckFunctions();
        private Thread threadCDC;
        /// <summary>
        /// Set by the wire screen when it closes, to end the connection polling.
        /// </summary>
        internal bool bThreadCDCStop;
        private bool bPassVLWireSelectedChanged;
        private bool CodeTriggered;
        private bool IsPlay;
        /// <summary>
        /// Step 3 canvas. ImportCmd refreshes its action labels only when this has been set, so an
        /// import made before it exists skips that refresh.
        /// </summary>
        private Canvas cv_Step3;
        private string strColor;
        private ShowPTNCodeWindows W_ShowPTNCodeWindows;
        private ShowExportWindows W_ShowExportWindows;

        private Visibility _PlayCover = Visibility.Hidden;
        private string _IsRecordPlay = "Play";
        private bool _WireListEnable = true;
        private string _ShowMemoryFull;
        private Brush _FlashCapacityColor;
        private bool _bBurnEnable;
        private bool _bFirmwareEnable;
        private string _ImportToolTip = "Read the settings stored in the light bar";
        private string _BurnToolTip = "Write the settings to the light bar";
        private string _FirmwareToolTip = "Update the light bar firmware";
        private string _ExportFileTip = "Export the settings as a report";
        private Visibility _FastVis;
        private int _TabSelectIndex;
        /// <summary>
        /// Field initialisers run before the constructor body, so CheckCustomVer and
        /// InitFastBtnMode start from these defaults: the custom views hidden, the standard and
        /// VL-wire views visible.
        /// </summary>
        private Visibility _CustomVis = Visibility.Hidden;
        private Visibility _CustomVis_Zone = Visibility.Hidden;
        private Visibility _CustomVis_BELRINIA = Visibility.Hidden;
        private Visibility _StandVis = Visibility.Visible;
        private Visibility _VLWireVis = Visibility.Visible;
        private Thickness _CableExitMargin;
        private Visibility _LeftCableEixtVis;
        private Visibility _RightCableEixtVis;
        private Thickness _CableExitMargin2;
        private Visibility _LeftCableEixtVis2;
        private Visibility _RightCableEixtVis2;
        private string _TitleLength;
        private string _TextPTNCode;
        private string _LogoPath;
        private bool _IsUseSpeaker;

        private ObservableCollection<Wire> _Wire;
        private ObservableCollection<Wire> _CbWire;
        private ObservableCollection<Wire> _VLWire;
        /// <summary>
        /// Created empty rather than left null, because BurnCmd calls Distinct() on this
        /// collection, and Distinct throws on a null source.
        /// </summary>
        private ObservableCollection<Wire> _Output1SelectedWires = new ObservableCollection<Wire>();
        private ObservableCollection<Wire> _OverviewSelectedWires = new ObservableCollection<Wire>();
        private Wire _PrecedenceSelectedWire;
        private Wire _ConfigSelectedWire;
        private Wire _ConfigSelectedWireX;
        private Wire _ConfigSelectedWireY;
        private InputSet _ConfigSelectedInputSet;
        /// <summary>
        /// Starts as an empty VirtualWire, so a burn made before any import still has one to pass
        /// to GetSettingsLine. ImportCmd replaces it with the wire decoded from the bar's settings.
        /// </summary>
        private VirtualWire _VWData = new VirtualWire();
        private Series _SelSeries;
        private Lengths _SelLength;
        private DefaultType.type _RecordTemplate;
        private ObservableCollection<DimGroup> _DimGroups;
        private ObservableCollection<AmbientLight> _AmbientLightData;
        /// <summary>
        /// May be null. BurnCmd then sends "00" for both the lens hex and the light hex. ImportCmd
        /// leaves it null when no entry matches both settings[9] and settings[10].
        /// </summary>
        private AmbientLight _SelectedAmbientLight;
        private ObservableCollection<Delay> _DelayData;
        /// <summary>
        /// Null after an import when no DelayData entry has the Hex in settings[11]. The same holds
        /// for _SelectedOutput2 and settings[12].
        /// </summary>
        private Delay _SelectedDelay;
        private ObservableCollection<Output2> _Output2Data;
        private Output2 _SelectedOutput2;
        private ObservableCollection<Group> _Groups;
        private Group _SelectedGroup;
        private ObservableCollection<Flash> _LHFlashOriginalData;
        private ObservableCollection<Flash> _ClassicFlashData;
        private ObservableCollection<Flash> _PulseFlashData;
        private ObservableCollection<Flash> _TAFlashData;
        private ObservableCollection<string> _TAFlashList;
        private Flash _SelectedLHFlash;
        private Flash _SelectedClassicFlash;
        private Flash _SelectedPulseFlash;
        private string _SelectedTAFlash;
        private ObservableCollection<ColorPlayOrder> _ColorPlayOrderData;
        private int _LHDelay;
        private int _TAArrow;
        private int _ActionSelectIdx;
        private int _MinColorQty;
        private string _OverviewPower;
        private DefaultCable.cable _ExitCable;
        #endregion

        /// <summary>
        /// Loads the models for the bar chosen in Step01 and sets every wire to its defaults.
        /// </summary>
        public WireViewModel(Series series, Lengths length, DefaultType.type template, DefaultCable.cable cable)
        {
            SelSeries = series;
            SelLength = length;
            RecordTemplate = template;
            // "Length " is seven characters, so Substring(7, 2) gives the length's two digits.
            TitleLength = "Length " + length.LengthName;

            // Assigned through the field, so unlike the lists loaded below, no change notice is
            // raised for DimGroups here.
            _DimGroups = new DimGroupModel().GetDimGroupData();
            foreach (DimGroup dimGroup in _DimGroups)
            {
                // Each group hides the values other groups chose, so each needs its own items.
                dimGroup.DimValueItems = new ObservableCollection<DimValueItem>(new DimValueItemModel().GetDimValueItems());
            }
            // Groups and ColorPlayOrderData are later passed, together with FM, to the
            // BurnLineModel that ImportCmd builds.
            Groups = new GroupModel().GetPhaseGroups();
            ColorPlayOrderData = new ColorPlayOrderModel().GetColorPlayOrderData();
            AmbientLightData = new AmbientLightModel().GetAmbientLightData();
            DelayData = new DelayModel().GetDelayData();
            Output2Data = new Output2Model().GetOutput2Data();
            LHFlashOriginalData = FM.GetLHFlashData();
            ClassicFlashData = FM.GetBarFlashData();
            PulseFlashData = FM.GetPulseFlashData();
            TAFlashData = FM.GetTAFlashData();
            // Holds each distinct FlashEngName of TAFlashData: entries named A, A and B give two
            // items, A and B. It is built only here, so assigning TAFlashData later does not
            // rebuild it.
            TAFlashList = new ObservableCollection<string>(TAFlashData.Select(o => o.FlashEngName).Distinct());

            ReloadWire();
            SetWiresDefaultValue();
            Ini();
            CheckCustomVer();
            InitFastBtnMode();
            ChangeCableExit(CableExit.softwareStep.STEP3_1, series.SeriesKey, length.LengthID, cable);
        }

        #region Preview
        /// <summary>
        /// Each preview helper passes its arguments unchanged to the static LightbarPreview, so
        /// every WireViewModel instance drives the same preview.
        /// </summary>
        private void SetConfig(int lightCount) { LightbarPreview.SetConfig(lightCount); }
        private void SetWire(int wire, int taPattern, int barPattern, int priority, int taNum, int dim, int trigger) { LightbarPreview.SetWire(wire, taPattern, barPattern, priority, taNum, dim, trigger); }
        private void SetVRWire(int x, int y) { LightbarPreview.SetVRWire(x, y); }
        private void SetLHPatten(int wire, int index, int lhStatus, int flashPattern, int phase, int delay, int taData, int color) { LightbarPreview.SetLHPatten(wire, index, lhStatus, flashPattern, phase, delay, taData, color); }
        private void ReSet() { LightbarPreview.ReSet(); }
        #endregion

        #region Properties
        /// <summary>
        /// BurnCmd builds one burn line per wire from this list, and ImportCmd passes it to
        /// ApplyLines and ApplyOutput1.
        /// </summary>
        public ObservableCollection<Wire> Wire
        {
            get { return _Wire; }
            set { SetProperty(ref _Wire, value); }
        }
        public ObservableCollection<Wire> CbWire
        {
            get { return _CbWire; }
            set { SetProperty(ref _CbWire, value); }
        }
        public ObservableCollection<Wire> VLWire
        {
            get { return _VLWire; }
            set { SetProperty(ref _VLWire, value); }
        }
        /// <summary>
        /// BurnCmd applies Distinct() with default equality before building the settings line, so a
        /// Wire object listed twice here is sent once.
        /// </summary>
        public ObservableCollection<Wire> Output1SelectedWires
        {
            get { return _Output1SelectedWires; }
            set { SetProperty(ref _Output1SelectedWires, value); }
        }
        public ObservableCollection<Wire> OverviewSelectedWires
        {
            get { return _OverviewSelectedWires; }
            set { SetProperty(ref _OverviewSelectedWires, value); }
        }
        public Wire PrecedenceSelectedWire
        {
            get { return _PrecedenceSelectedWire; }
            set { SetProperty(ref _PrecedenceSelectedWire, value); }
        }
        public Wire ConfigSelectedWire
        {
            get { return _ConfigSelectedWire; }
            set { SetProperty(ref _ConfigSelectedWire, value); }
        }
        public Wire ConfigSelectedWireX
        {
            get { return _ConfigSelectedWireX; }
            set { SetProperty(ref _ConfigSelectedWireX, value); }
        }
        public Wire ConfigSelectedWireY
        {
            get { return _ConfigSelectedWireY; }
            set { SetProperty(ref _ConfigSelectedWireY, value); }
        }
        public InputSet ConfigSelectedInputSet
        {
            get { return _ConfigSelectedInputSet; }
            set { SetProperty(ref _ConfigSelectedInputSet, value); }
        }
        /// <summary>
        /// ImportCmd treats IsEnable "01" as enabled and only then calls ReLoadVWData. Any other
        /// value skips the virtual-wire reload.
        /// </summary>
        public VirtualWire VWData
        {
            get { return _VWData; }
            set { SetProperty(ref _VWData, value); }
        }
        public Series SelSeries
        {
            get { return _SelSeries; }
            set { SetProperty(ref _SelSeries, value); }
        }
        public Lengths SelLength
        {
            get { return _SelLength; }
            set { SetProperty(ref _SelLength, value); }
        }
        public DefaultType.type RecordTemplate
        {
            get { return _RecordTemplate; }
            set { SetProperty(ref _RecordTemplate, value); }
        }
        /// <summary>
        /// BurnCmd sends these with the settings line. On import, ApplyLines rewrites them, and
        /// CheckDuplicateDimValue then runs over the result.
        /// </summary>
        public ObservableCollection<DimGroup> DimGroups
        {
            get { return _DimGroups; }
            set { SetProperty(ref _DimGroups, value); }
        }
        public ObservableCollection<AmbientLight> AmbientLightData
        {
            get { return _AmbientLightData; }
            set { SetProperty(ref _AmbientLightData, value); }
        }
        public AmbientLight SelectedAmbientLight
        {
            get { return _SelectedAmbientLight; }
            set { SetProperty(ref _SelectedAmbientLight, value); }
        }
        public ObservableCollection<Delay> DelayData
        {
            get { return _DelayData; }
            set { SetProperty(ref _DelayData, value); }
        }
        /// <summary>
        /// BurnCmd passes SelectedDelay and SelectedOutput2 to GetSettingsLine as they are, even
        /// when null, without the "00" fallback it uses for the ambient light.
        /// </summary>
        public Delay SelectedDelay
        {
            get { return _SelectedDelay; }
            set { SetProperty(ref _SelectedDelay, value); }
        }
        public ObservableCollection<Output2> Output2Data
        {
            get { return _Output2Data; }
            set { SetProperty(ref _Output2Data, value); }
        }
        public Output2 SelectedOutput2
        {
            get { return _SelectedOutput2; }
            set { SetProperty(ref _SelectedOutput2, value); }
        }
        public ObservableCollection<Group> Groups
        {
            get { return _Groups; }
            set { SetProperty(ref _Groups, value); }
        }
        public Group SelectedGroup
        {
            get { return _SelectedGroup; }
            set { SetProperty(ref _SelectedGroup, value); }
        }
        public ObservableCollection<Flash> LHFlashOriginalData
        {
            get { return _LHFlashOriginalData; }
            set { SetProperty(ref _LHFlashOriginalData, value); }
        }
        public ObservableCollection<Flash> ClassicFlashData
        {
            get { return _ClassicFlashData; }
            set { SetProperty(ref _ClassicFlashData, value); }
        }
        public ObservableCollection<Flash> PulseFlashData
        {
            get { return _PulseFlashData; }
            set { SetProperty(ref _PulseFlashData, value); }
        }
        public ObservableCollection<Flash> TAFlashData
        {
            get { return _TAFlashData; }
            set { SetProperty(ref _TAFlashData, value); }
        }
        public ObservableCollection<string> TAFlashList
        {
            get { return _TAFlashList; }
            set { SetProperty(ref _TAFlashList, value); }
        }
        public Flash SelectedLHFlash
        {
            get { return _SelectedLHFlash; }
            set { SetProperty(ref _SelectedLHFlash, value); }
        }
        public Flash SelectedClassicFlash
        {
            get { return _SelectedClassicFlash; }
            set { SetProperty(ref _SelectedClassicFlash, value); }
        }
        public Flash SelectedPulseFlash
        {
            get { return _SelectedPulseFlash; }
            set { SetProperty(ref _SelectedPulseFlash, value); }
        }
        public string SelectedTAFlash
        {
            get { return _SelectedTAFlash; }
            set { SetProperty(ref _SelectedTAFlash, value); }
        }
        public ObservableCollection<ColorPlayOrder> ColorPlayOrderData
        {
            get { return _ColorPlayOrderData; }
            set { SetProperty(ref _ColorPlayOrderData, value); }
        }
        public int LHDelay
        {
            get { return _LHDelay; }
            set { SetProperty(ref _LHDelay, value); }
        }
        public int TAArrow
        {
            get { return _TAArrow; }
            set { SetProperty(ref _TAArrow, value); }
        }
        public int ActionSelectIdx
        {
            get { return _ActionSelectIdx; }
            set { SetProperty(ref _ActionSelectIdx, value); }
        }
        public int MinColorQty
        {
            get { return _MinColorQty; }
            set { SetProperty(ref _MinColorQty, value); }
        }
        public string OverviewPower
        {
            get { return _OverviewPower; }
            set { SetProperty(ref _OverviewPower, value); }
        }
        public DefaultCable.cable ExitCable
        {
            get { return _ExitCable; }
            set { SetProperty(ref _ExitCable, value); }
        }
        #endregion
    }
}
