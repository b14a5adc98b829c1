/*
 * Holds app-wide static settings: two fixed strings, plus CustomVer and ReleaseVer, which
 * ReadConfig loads from the INI file's Common section.
 */
using LightbarSetting.Common;
using LightbarSetting.Common.FileProcess;
using static LightbarSetting.Common.SelectedBuild;

namespace LightbarSetting.Models
{
    class CommonModel
    {
        public static readonly string DefaultToneFavoritesPath = @"C:\Selvavex\Resources";
        public static readonly string MainHexFileName = "l014-main.hex";

        /// <summary>
        /// Until ReadConfig runs, both fields hold their enum's zero value.
        /// </summary>
        public static Company CustomVer;
        public static ReleaseVersion ReleaseVer;

        /// <summary>
        /// Reads [Common] CustomVer and ReleaseVer; a missing or unreadable value reads as 0.
        /// </summary>
        internal static void ReadConfig(FileControls fileControl, string iniPath)
        {
            int.TryParse(fileControl.piniFile_Read(iniPath, "Common", "CustomVer", "0"), out int customVer);
            int.TryParse(fileControl.piniFile_Read(iniPath, "Common", "ReleaseVer", "0"), out int releaseVer);
            // The casts do no range check, so a stored number with no matching Company or
            // ReleaseVersion member is kept as it is.
            CustomVer = (Company)customVer;
            ReleaseVer = (ReleaseVersion)releaseVer;
        }
    }
}
