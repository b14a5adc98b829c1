/*
 * Holds fixed lookup tables for ambient light thresholds and lens colours and hands them out by
 * reference. Each getter returns its field itself on every call, so any caller that adds, removes
 * or edits items changes what later callers of the same model instance see. Ambient rows are
 * identified by the pair of lens colour and level ID, and their LensHex codes line up with the Hex
 * codes in the lens colour table.
 */
using System.Windows;
using LightbarSetting;
using LightbarSetting.Common;
using LightbarSetting.Properties;
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public class AmbientLightModel
    {
        /// <summary>
        /// Twelve rows, three levels for each of four lens colours. Within every colour, IDs 200,
        /// 300 and 500 map to Hex 01, 02 and 03, so ID alone is not unique: Amber 300, for example,
        /// is LensHex 01 with Hex 02. The last two Red rows set ItemVis to Collapsed.
        /// </summary>
        private ObservableCollection<AmbientLight> _AmbientLightData = new ObservableCollection<AmbientLight> {
            new AmbientLight { AmbientLightID = "200", LensColour = "Clear", LensHex="00",  AmbientLightName = "< 572 Lux | > 984 Lux", Hex="01" },
            new AmbientLight { AmbientLightID = "300", LensColour = "Clear", LensHex="00", AmbientLightName = "< 854 Lux | > 1384 Lux", Hex="02" },
            new AmbientLight { AmbientLightID = "500", LensColour = "Clear", LensHex="00", AmbientLightName = "< 1052 Lux | > 1545 Lux", Hex="03" },
            
            new AmbientLight { AmbientLightID = "200", LensColour = "Amber", LensHex="01", AmbientLightName = "< 912 Lux | > 1321 Lux", Hex="01" },
            new AmbientLight { AmbientLightID = "300", LensColour = "Amber", LensHex="01", AmbientLightName = "< 1235 Lux | > 2022 Lux", Hex="02" },
            new AmbientLight { AmbientLightID = "500", LensColour = "Amber", LensHex="01", AmbientLightName = "< 1667 Lux | > 2449 Lux", Hex="03" },
            
            new AmbientLight { AmbientLightID = "200", LensColour = "Blue", LensHex="02", AmbientLightName = "< 1248 Lux | > 1850 Lux", Hex="01" },
            new AmbientLight { AmbientLightID = "300", LensColour = "Blue", LensHex="02", AmbientLightName = "< 1520 Lux | > 2260 Lux", Hex="02" },
            new AmbientLight { AmbientLightID = "500", LensColour = "Blue", LensHex="02", AmbientLightName = "< 1704 Lux | > 2652 Lux", Hex="03" },
                        
            new AmbientLight { AmbientLightID = "200", LensColour = "Red", LensHex="03", AmbientLightName = "< 1596 Lux | > 2574 Lux", Hex="01" },
            new AmbientLight { AmbientLightID = "300", LensColour = "Red", LensHex="03", AmbientLightName = "< . Lux | > . Lux", Hex="02", ItemVis = System.Windows.Visibility.Collapsed },
            new AmbientLight { AmbientLightID = "500", LensColour = "Red", LensHex="03", AmbientLightName = "< . Lux | > . Lux", Hex="03", ItemVis = System.Windows.Visibility.Collapsed }
        };

        public ObservableCollection<AmbientLight> GetAmbientLightData()
        {
            return _AmbientLightData;
        }

        /// <summary>
        /// Clear, Amber, Blue and Red carry Hex 00 to 03, the same codes used as LensHex in the
        /// ambient table above.
        /// </summary>
        private ObservableCollection<LensColors> _LensColorsData = new ObservableCollection<LensColors> {
            new LensColors{ LensColor = "Clear",Hex = "00"},
            new LensColors{ LensColor = "Amber",Hex= "01"},
            new LensColors{ LensColor = "Blue",Hex= "02"},
            new LensColors{ LensColor = "Red",Hex= "03"},
        };

        public ObservableCollection<LensColors> GetLensColorsData()
        {
            return _LensColorsData;
        }
    }
}
