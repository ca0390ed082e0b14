/*
 * Derives a machine code from the computer name and a network hardware address, and checks it
 * against the registration code saved in the ini through RegServer.Check.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Avatar
{
    /// <summary>The machine code, and the check of the registration code saved in the ini.</summary>
    public static class RegMachineHelper
    {
        public static string GetMachineCode()
        {
            // An address that is empty or all zeros is skipped; with none left the address is null
            // and the concatenation adds nothing.
            var address = NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a.Trim('0') != "");
            // The code is the first 8 bytes of the MD5 hash, written as 16 uppercase hex digits
            // once the dashes are removed.
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + address)), 0, 8).Replace("-", "");
        }

        public static bool CheckRegResult() => RegServer.Check(GetMachineCode(), IniHelper.ReadString("Reg", "RegCode", "", null));
    }
}
