using System;
using System.Collections.Generic;
using System.IO;

namespace LightbarSetting.Common.FileProcess
{
    /// <summary>
    /// Reads the tool's ini files and appends to its error log.
    /// </summary>
    public class FileControls
    {
        /// <summary>
        /// Error log in the program's folder.
        /// </summary>
        private static readonly string ErrorLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");

        /// <summary>
        /// Parsed ini files by path: section, then key, then value.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, string>>> _IniFiles;

        public static void pErrorMessage_Write(string functionName, string message)
        {
            File.AppendAllText(ErrorLogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + functionName + ": " + message + Environment.NewLine);
        }

        /// <summary>
        /// Forgets the files read so far, so the next read sees their current content.
        /// </summary>
        public void InitInI()
        {
            _IniFiles = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The key's value in the section; defaultValue when the file, section or key is missing.
        /// Section and key names ignore case, as in Windows ini files.
        /// </summary>
        public string piniFile_Read(string iniPath, string section, string key, string defaultValue)
        {
            if (_IniFiles == null)
                InitInI();
            if (!_IniFiles.TryGetValue(iniPath, out var sections))
            {
                if (!File.Exists(iniPath))
                    return defaultValue;
                sections = ParseIni(File.ReadAllLines(iniPath));
                _IniFiles[iniPath] = sections;
            }
            if (sections.TryGetValue(section, out var keys) && keys.TryGetValue(key, out var value))
                return value;
            return defaultValue;
        }

        private static Dictionary<string, Dictionary<string, string>> ParseIni(string[] lines)
        {
            var sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> current = null;
            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out current))
                    {
                        current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections[name] = current;
                    }
                    continue;
                }
                int equals = line.IndexOf('=');
                if (current != null && equals > 0)
                    current[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
            return sections;
        }
    }
}
