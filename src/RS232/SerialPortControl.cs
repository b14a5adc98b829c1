using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using LightbarSetting.Common.FileProcess;

namespace LightbarSetting.RS232
{
    /// <summary>
    /// The light bar's serial port, named by [Common] ComPort in Config\Config.ini, and the line
    /// protocol of README.md "Bar line protocol". One lock guards the port for every instance, so
    /// the one-second connection poll and a burn or import never use it at the same time.
    /// </summary>
    public class SerialPortControl
    {
        /// <summary>
        /// How long a read or write waits for the bar before it fails with a TimeoutException.
        /// </summary>
        public const int TimeoutMs = 3000;
        private static readonly object PortLock = new object();
        private string _PortName;

        public SerialPortControl()
            : this(new FileControls().piniFile_Read(Directory.GetCurrentDirectory() + @"\Config\Config.ini", "Common", "ComPort", "COM3"))
        {
        }

        public SerialPortControl(string portName)
        {
            _PortName = portName;
        }

        /// <summary>
        /// True when the port opens. While a burn or import holds the port, the bar is there.
        /// </summary>
        public bool CheckConnect()
        {
            if (!Monitor.TryEnter(PortLock))
                return true;
            try
            {
                using (Open()) { }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                Monitor.Exit(PortLock);
            }
        }

        /// <summary>
        /// Burns the lines: "BURN n", then each line; the bar answers "OK" to each. progress gets
        /// the number of lines the bar has taken so far.
        /// </summary>
        public void WriteLines(IList<string> lines, Action<int> progress)
        {
            lock (PortLock)
            {
                using (SerialPort port = Open())
                {
                    Send(port, "BURN " + lines.Count);
                    for (int i = 0; i < lines.Count; i++)
                    {
                        Send(port, lines[i]);
                        progress(i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the lines stored in the bar: "READ", then the bar sends them and "END".
        /// </summary>
        public List<string> ReadLines()
        {
            lock (PortLock)
            {
                using (SerialPort port = Open())
                {
                    port.WriteLine("READ");
                    List<string> lines = new List<string>();
                    string line;
                    while ((line = port.ReadLine().TrimEnd('\r')) != "END")
                    {
                        lines.Add(line);
                    }
                    return lines;
                }
            }
        }

        private static void Send(SerialPort port, string line)
        {
            port.WriteLine(line);
            string answer = port.ReadLine().TrimEnd('\r');
            if (answer != "OK")
                throw new IOException("The bar answered \"" + answer + "\" to " + line.Split(' ')[0]);
        }

        private SerialPort Open()
        {
            SerialPort port = new SerialPort(_PortName) { NewLine = "\n", ReadTimeout = TimeoutMs, WriteTimeout = TimeoutMs };
            port.Open();
            // An answer left over from an earlier, timed-out exchange is dropped.
            port.DiscardInBuffer();
            return port;
        }
    }
}
