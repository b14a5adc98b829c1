/*
 * Supplies the fixed list of external options and the bindable key/name item used for each entry.
 * ExternalModel builds eight External items once per model instance and returns that same
 * collection from GetExternal.
 */
namespace LightbarSetting.Models
{
    using BindingLibrary;
    using System.Collections.ObjectModel;
    public class ExternalModel
    {
        /// <summary>
        /// Returns the shared field itself, so edits by a caller persist for later callers of the
        /// same ExternalModel.
        /// </summary>
        public ObservableCollection<External> GetExternal() { return _External; }
        /// <summary>
        /// Keys run "0" to "7" in list order, so each key equals its item's index; for example,
        /// index 3 holds key "3" with name "2RTD + 2AL (ELITE)".
        /// </summary>
        private ObservableCollection<External> _External = new ObservableCollection<External>()
        {
           new External(){ ExternalKey ="0",ExternalName ="0TD + 0AL (Standard)" },
           new External(){ ExternalKey ="1",ExternalName ="4TD + 2AL (ELITE)"    },
           new External(){ ExternalKey ="2",ExternalName ="2FTD + 2AL (ELITE)"   },
           new External(){ ExternalKey ="3",ExternalName ="2RTD + 2AL (ELITE)"   },
           new External(){ ExternalKey ="4",ExternalName ="0TD + 2AL (ELITE)"  },
           new External(){ ExternalKey ="5",ExternalName ="4TD + 0AL (ELITE)"   },
           new External(){ ExternalKey ="6",ExternalName ="2FTD + 0AL (ELITE)" },
           new External(){ ExternalKey ="7",ExternalName ="2RTD + 0AL (ELITE)"  },
        };
    }

    /// <summary>
    /// - 組別值
    /// - 組別值顯示字串
    /// </summary>
    public class External : NotifyPropertyBase
    {
        private string _ExternalKey;
        /// <summary>
        /// The key is kept as a string, not a number, so any comparison against it has to use the
        /// string form such as "5".
        /// </summary>
        public string ExternalKey
        {
            get { return _ExternalKey; }
            set { SetProperty<string>(ref _ExternalKey, value); }
        }

        private string _ExternalName;
        /// <summary>
        /// Both properties are set through the base class's SetProperty.
        /// </summary>
        public string ExternalName
        {
            get { return _ExternalName; }
            set { SetProperty<string>(ref _ExternalName, value); }
        }
    }
}
