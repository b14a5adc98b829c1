/*
 * Runs a command line through cmd.exe, sends each non-empty output line to del_Get_CmdMessage, and
 * calls del_Get_ProcessDone at the end, including after an error. Both delegates are invoked
 * without null checks, so they must be assigned before pCall_cmdProcess is called. Output is only
 * read in the waiting mode.
 */
using System;
using System.Diagnostics;

namespace SirenSetting.Common.FileProcess
{
    class FileProcess
    {
        public delegate void Get_CmdMessage(string _str);
        public Get_CmdMessage del_Get_CmdMessage;
        public delegate void Get_ProcessDone();
        public Get_ProcessDone del_Get_ProcessDone;

        /// <summary>
        /// The member name becomes the cmd switch, giving "/c" or "/k".
        /// </summary>
        public enum CMD_Arguments {
            c=0,
            k=1
        }

        public enum CMD_Wait
        {
            WaitProcess,
            NotWaitProcess
        }        

        public void pCall_cmdProcess(string _strArguments, CMD_Arguments _Arguments = CMD_Arguments.c, CMD_Wait _Wait = CMD_Wait.WaitProcess)
        {
            int _WaitTime = 0;
            var proc = new Process();

            try
            {
                // The flag feeds CreateNoWindow, so /c runs with no console window and /k gets a
                // visible one.
                bool bShowCmd = true;
                if (_Arguments == CMD_Arguments.k)
                {
                    bShowCmd = false;
                }

                proc.StartInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/" + _Arguments.ToString("g") + " " + _strArguments,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    CreateNoWindow = bShowCmd
                };

                proc.OutputDataReceived += new DataReceivedEventHandler(
                    delegate(object sender, DataReceivedEventArgs e)
                    {
                        // A null Data marks the end of the stream, and blank lines are dropped.
                        if (!String.IsNullOrEmpty(e.Data))
                        {
                            del_Get_CmdMessage(e.Data);
                        }
                    });

                if (_Wait == CMD_Wait.WaitProcess)
                {
                    if (proc.Start())
                    {
                        // Nothing is typed into cmd, so its input is closed: cmd /k reads further
                        // commands from it and would otherwise never exit.
                        proc.StandardInput.Close();
                        // _WaitTime stays 0, so this branch reads output asynchronously and waits
                        // with no time limit.
                        if (_WaitTime == 0)
                        {
                            proc.BeginOutputReadLine();
                            proc.WaitForExit();
                        }
                        else
                        {
                            proc.WaitForExit(_WaitTime);
                        }

                    }
                }
                else if (_Wait == CMD_Wait.NotWaitProcess)
                {
                    // Start returns immediately and output reading never begins, so the finally
                    // block closes the Process object and reports completion straight away.
                    proc.Start();
                }
            }
            catch (System.Exception ex)
            {
                LightbarSetting.Common.FileProcess.FileControls.pErrorMessage_Write("pCall_cmdProcess", ex.ToString());
            }
            finally
            {
                if (proc != null)
                {
                    proc.Close();
                }
                del_Get_ProcessDone();
            }
        }
    }
}
