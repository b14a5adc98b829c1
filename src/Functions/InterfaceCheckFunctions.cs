using System;
using System.Management;

namespace LightbarSetting.Functions
{
    /// <summary>
    /// Looks for devices on the machine's interfaces.
    /// </summary>
    public class InterfaceCheckFunctions
    {
        /// <summary>
        /// True when a USB device whose name contains name is present (through WMI). False when
        /// none is, or when WMI cannot be asked.
        /// </summary>
        public bool Check_USBD(string name)
        {
            try
            {
                return FindUSBDevice(name);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Kept apart from Check_USBD so that a missing System.Management (as on Mono) fails
        /// inside Check_USBD's try block.
        /// </summary>
        private static bool FindUSBDevice(string name)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name FROM Win32_PnPEntity WHERE DeviceID LIKE 'USB%'"))
            {
                foreach (ManagementBaseObject device in searcher.Get())
                {
                    string deviceName = device["Name"] as string;
                    if (deviceName != null && deviceName.Contains(name))
                        return true;
                }
            }
            return false;
        }
    }
}
