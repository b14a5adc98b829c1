using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using SirenSetting.Common.FileProcess;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// The firmware button runs the flasher through cmd and shows its lines. cmd.exe is not on
    /// Linux, so a shell script of that name stands in for it: /c runs the command, /k runs it and
    /// then reads more commands from its input until that ends.
    /// </summary>
    public class FileProcessTests
    {
        [Fact]
        public async Task CmdProcess_DeliversTheLinesAndSignalsDone()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cmd" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                File.WriteAllText(Path.Combine(dir, "cmd.exe"), "#!/bin/sh\nsw=$1; shift\nsh -c \"$*\"\n[ \"$sw\" = /k ] && while read -r l; do sh -c \"$l\"; done\nexit 0\n");
                Process.Start("chmod", "+x \"" + Path.Combine(dir, "cmd.exe") + "\"").WaitForExit();
                Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);

                foreach (var arguments in new[] { FileProcess.CMD_Arguments.c, FileProcess.CMD_Arguments.k })
                {
                    var lines = new List<string>();
                    bool done = false;
                    var fileProcess = new FileProcess { del_Get_CmdMessage = lines.Add, del_Get_ProcessDone = () => done = true };
                    Task run = Task.Run(() => fileProcess.pCall_cmdProcess("echo flashed", arguments));
                    Assert.Same(run, await Task.WhenAny(run, Task.Delay(10000)));
                    Assert.True(done);
                    Assert.Equal(new[] { "flashed" }, lines);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
