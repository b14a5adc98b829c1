/*
 * Holds two fixed tables, dim levels and light sensor cases, and each getter returns its field
 * instance rather than a copy.
 */
using System.Windows;
using LightbarSetting;
using LightbarSetting.Common;
using LightbarSetting.Properties;
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public class DimGroupModel
    {
        /// <summary>
        /// ID 0 is full power at 100 %, and because its ShowInDimValue is Collapsed it is hidden
        /// where dim values are shown. IDs 1 to 4 step up by 20 %, from 20 % to 80 %. Visibility is
        /// kept as strings, and DimGroupName carries a full-width colon that DimGroupSetName leaves
        /// off.
        /// </summary>
        private ObservableCollection<DimGroup> _DimGroupData = new ObservableCollection<DimGroup> {
            new DimGroup{ DimGroupID = "0", DimGroupName = "High Power",DimGroupSetName="High Power", DimGroupValue ="100 %", ShowInSetting="Visible", ShowInDimValue="Collapsed"},
            new DimGroup{ DimGroupID = "1", DimGroupName = "Dim 1：",DimGroupSetName="Dim 1", DimGroupValue = "20 %", ShowInSetting="Visible", ShowInDimValue="Visible"},
            new DimGroup{ DimGroupID = "2", DimGroupName = "Dim 2：",DimGroupSetName="Dim 2", DimGroupValue = "40 %", ShowInSetting="Visible", ShowInDimValue="Visible"},
            new DimGroup{ DimGroupID = "3", DimGroupName = "Dim 3：",DimGroupSetName="Dim 3", DimGroupValue = "60 %", ShowInSetting="Visible", ShowInDimValue="Visible"},
            new DimGroup{ DimGroupID = "4", DimGroupName = "Dim 4：",DimGroupSetName="Dim 4", DimGroupValue = "80 %", ShowInSetting="Visible", ShowInDimValue="Visible"}
        };

        public ObservableCollection<DimGroup> GetDimGroupData()
        {
            return _DimGroupData;
        }

        /// <summary>
        /// Each value packs four comma-separated two-digit hex fields into one string, for Case1 to
        /// Case3.
        /// </summary>
        private ObservableCollection<LightSensorData> _LightSensorData = new ObservableCollection<LightSensorData> {
            new LightSensorData { LightSensorID = "Case1",LightSensorValue="7E,80,32,C8" },
            new LightSensorData {  LightSensorID = "Case2",LightSensorValue="95,F0,7A,98" },
            new LightSensorData {  LightSensorID = "Case3",LightSensorValue="A5,90,8A,38"}
        };

        public ObservableCollection<LightSensorData> GetLightSensorData()
        {
            return _LightSensorData;
        }
    }
}
