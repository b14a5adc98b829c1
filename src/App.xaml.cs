using System;
using System.IO;
using System.Windows;
using log4net.Config;
using LightbarSetting.Common.FileProcess;
using LightbarSetting.Models;
using static LightbarSetting.Common.SelectedBuild;

namespace LightbarSetting
{
    /// <summary>
    /// Reads the build from Config\Config.ini, then opens the first window.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            XmlConfigurator.Configure();
            ReadConfig(new FileControls(), Directory.GetCurrentDirectory() + @"\Config\Config.ini");

            if (CommonModel.CustomVer == Company.PTNCodeMode)
                new PTNCodeInput();
            else
                new InitCheck().Show();
        }

        /// <summary>
        /// [Common] CustomVer and ReleaseVer; a missing or unreadable value reads as 0.
        /// </summary>
        internal static void ReadConfig(FileControls fileControl, string iniPath)
        {
            int.TryParse(fileControl.piniFile_Read(iniPath, "Common", "CustomVer", "0"), out int customVer);
            int.TryParse(fileControl.piniFile_Read(iniPath, "Common", "ReleaseVer", "0"), out int releaseVer);
            CommonModel.CustomVer = (Company)customVer;
            CommonModel.ReleaseVer = (ReleaseVersion)releaseVer;
        }
    }
}
