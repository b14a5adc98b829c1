/*
 * Checks that piniFile_Read returns the value when the section and key exist in the file, and the
 * given default otherwise.
 */
using System.IO;
using LightbarSetting.Common.FileProcess;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// Settings read from Config.ini.
    /// </summary>
    public class FileControlsTests
    {
        [Fact]
        public void PiniFileRead_ValueOrDefault()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "[Common]\nComPort=/dev/ttyS9\n[Other]\nKey=1\n");
                var fc = new FileControls();
                Assert.Equal("/dev/ttyS9", fc.piniFile_Read(path, "Common", "ComPort", "x"));
                // Key exists only under Other, so lookups are per section.
                Assert.Equal("x", fc.piniFile_Read(path, "Common", "Key", "x"));
                Assert.Equal("x", fc.piniFile_Read(path, "Missing", "Key", "x"));
                // A missing file also gives the default rather than throwing.
                Assert.Equal("x", fc.piniFile_Read(path + ".none", "Common", "ComPort", "x"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
