// Stand-in for the maker's bstlib library (not available): identifiers of this machine.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace bstlib
{
    public class AppSole
    {
        /// <summary>MAC address of the first running, non-loopback network interface, as AA-BB-CC-DD-EE-FF.</summary>
        public string GetMacAddress()
        {
            var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
            return nic == null ? string.Empty : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        /// <summary>Serial number of the system volume on Windows; elsewhere the machine id.</summary>
        public string GetDiskID()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string root = Path.GetPathRoot(Environment.SystemDirectory);
                return GetVolumeInformation(root, null, 0, out uint serial, out _, out _, null, 0) ? serial.ToString("X8") : string.Empty;
            }
            return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : string.Empty;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVolumeInformation(string root, StringBuilder name, int nameSize, out uint serial,
            out uint maxLen, out uint flags, StringBuilder fs, int fsSize);
    }
}
