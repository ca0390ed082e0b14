using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Avatar
{
    /// <summary>This machine's address, and handing addresses, folders and programs to the desktop.</summary>
    public static class SystemHelper
    {
        public static string GetLocalIP() => NetworkInterface.GetAllNetworkInterfaces()
            .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
            .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))?.ToString() ?? "127.0.0.1";

        /// <summary>Mono does not hand an address or folder on to the desktop itself, so xdg-open gets it then.</summary>
        public static void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Win32Exception)
            {
                Process.Start("xdg-open", url);
            }
        }

        public static void OpenFolder(string path) => OpenUrl(path);
    }
}
