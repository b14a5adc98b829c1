/*
 * Writes a temporary ini file and checks that CommonModel.ReadConfig sets the static build and
 * release values from its Common section, falling back to Standard and Release when the keys are
 * missing. The finally block restores both statics, because other tests in the collection read
 * them.
 */
using System.IO;
using LightbarSetting.Common;
using LightbarSetting.Common.FileProcess;
using LightbarSetting.Models;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// The build and release read from Config.ini at start.
    /// </summary>
    [Collection("CommonModel")]
    public class CommonModelTests
    {
        [Fact]
        public void ReadConfig_ReadsBuildOrDefaults()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "[Common]\nCustomVer=5\nReleaseVer=2\n");
                CommonModel.ReadConfig(new FileControls(), path);
                // In the enums, CustomVer 5 maps to PTNCodeMode and ReleaseVer 2 maps to Debug.
                Assert.Equal(SelectedBuild.Company.PTNCodeMode, CommonModel.CustomVer);
                Assert.Equal(SelectedBuild.ReleaseVersion.Debug, CommonModel.ReleaseVer);

                // With neither key in the file, both values must return to their defaults even
                // after the previous read set others.
                File.WriteAllText(path, "[Common]\nComPort=COM3\n");
                CommonModel.ReadConfig(new FileControls(), path);
                Assert.Equal(SelectedBuild.Company.Standard, CommonModel.CustomVer);
                Assert.Equal(SelectedBuild.ReleaseVersion.Release, CommonModel.ReleaseVer);
            }
            finally
            {
                File.Delete(path);
                CommonModel.CustomVer = SelectedBuild.Company.Standard;
                CommonModel.ReleaseVer = SelectedBuild.ReleaseVersion.Release;
            }
        }
    }
}
