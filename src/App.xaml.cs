/*
 * Sets up log4net from the application config, loads Config.ini into CommonModel, and picks the
 * first window from CommonModel.CustomVer.
 */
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
            // The path is relative to the working directory, not the executable's folder.
            CommonModel.ReadConfig(new FileControls(), Directory.GetCurrentDirectory() + @"\Config\Config.ini");

            // PTNCodeInput is only constructed here, while InitCheck gets Show.
            if (CommonModel.CustomVer == Company.PTNCodeMode)
                new PTNCodeInput();
            else
                new InitCheck().Show();
        }
    }
}
