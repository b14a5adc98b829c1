namespace LightbarSetting.Models
{
    using BindingLibrary;
    using System.Collections.ObjectModel;

    /// <summary>
    /// InputSet共有幾組
    /// </summary>
    public class InputSetModel
    {
        /// <summary>
        /// 取得InputSetting
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<InputSet> GetInputSetting() { return _InputSets; }
        /// <summary>
        /// 組別值
        /// </summary>
        private ObservableCollection<InputSet> _InputSets = new ObservableCollection<InputSet>()
        {
           new InputSet(){ InputSetID = "0", InputSetName = "Action", Hex = "01" }, 
        };
    }

}
