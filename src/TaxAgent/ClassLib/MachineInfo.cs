/*
 * Builds a fingerprint for this machine. GetHWInfo reads up to three sources in a fixed order: an
 * operating-system machine identifier, one network adapter's MAC address and a processor
 * description. It drops any that come back empty and joins the rest with "|", and GetHWInfoMD5
 * hashes that string through MD5Service. Each reader catches its own exceptions and returns an
 * empty string, so a source that cannot be read simply leaves the string. Only when all three are
 * empty does GetHWInfoMD5 throw. The class keeps no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using Microsoft.Win32;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.TaxAgent.ClassLib
{
    /// <summary>
    /// 本机硬件信息：不用WMI，读操作系统给出的机器标识（Linux的/etc/machine-id，Windows的MachineGuid）、
    /// 物理网卡的MAC地址和处理器型号，合成后取MD5作为本机特征码（PublicInfo.MID）。
    /// </summary>
    public class MachineInfo
    {
        /// <summary>
        /// 硬件信息的MD5（32位小写十六进制）；读不到任何硬件信息时抛出异常。
        /// </summary>
        public string GetHWInfoMD5()
        {
            string info = GetHWInfo();
            // An empty string means none of the three sources gave a value, because GetHWInfo
            // joins only the non-empty parts.
            if (string.IsNullOrEmpty(info))
            {
                throw new Exception("无法读取本机硬件信息。");
            }
            return MD5Service.GetMD5FromString(info);
        }

        /// <summary>
        /// 硬件信息：机器标识|MAC地址|处理器
        /// </summary>
        public string GetHWInfo()
        {
            // Part order and content both feed the hash, so changing the source order, the
            // separator or any reader changes every machine's result.
            List<string> parts = new List<string>();
            string id = GetMachineId();
            if (!string.IsNullOrEmpty(id))
            {
                parts.Add(id);
            }
            string mac = GetMacAddress();
            if (!string.IsNullOrEmpty(mac))
            {
                parts.Add(mac);
            }
            string cpu = GetCpuInfo();
            if (!string.IsNullOrEmpty(cpu))
            {
                parts.Add(cpu);
            }
            // An empty list joins to an empty string with no separator. If only the MAC is
            // missing, the result is "id|cpu", with one separator.
            return string.Join("|", parts.ToArray());
        }

        /// <summary>
        /// 操作系统的机器标识
        /// </summary>
        private string GetMachineId()
        {
            // The two files are tried in order and the first non-empty trimmed content wins. A
            // read error on one file is swallowed so the next candidate is still tried.
            foreach (string file in new string[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                try
                {
                    if (File.Exists(file))
                    {
                        string text = File.ReadAllText(file).Trim();
                        if (text.Length > 0)
                        {
                            return text;
                        }
                    }
                }
                catch
                {
                }
            }
            // The registry is consulted only when no machine-id file gave a value and the platform
            // is Windows NT.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                try
                {
                    // The 64-bit registry view is opened explicitly so that a 32-bit process reads
                    // the same key as a 64-bit one instead of the redirected view.
                    using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                    {
                        if (key != null)
                        {
                            // Convert.ToString turns a missing MachineGuid value (null) into an
                            // empty string, so the caller treats it as absent.
                            return Convert.ToString(key.GetValue("MachineGuid"));
                        }
                    }
                }
                catch
                {
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 第一块物理网卡（按名称排序，不含回环）的MAC地址
        /// </summary>
        private string GetMacAddress()
        {
            try
            {
                // Loopback and tunnel adapters are skipped, as are adapters whose address is not 6
                // bytes or is all zeros. Sorting by name with ordinal comparison picks the same
                // adapter on every run, whatever order the system lists them in.
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(o => o.NetworkInterfaceType != NetworkInterfaceType.Loopback
                        && o.NetworkInterfaceType != NetworkInterfaceType.Tunnel
                        && o.GetPhysicalAddress() != null
                        && o.GetPhysicalAddress().GetAddressBytes().Length == 6
                        && o.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0))
                    .OrderBy(o => o.Name, StringComparer.Ordinal)
                    .FirstOrDefault();
                // PhysicalAddress.ToString gives uppercase hex digits with no separators, e.g.
                // twelve characters for a 6-byte address.
                return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 处理器型号（Linux读/proc/cpuinfo，Windows读环境变量）
        /// </summary>
        private string GetCpuInfo()
        {
            try
            {
                if (File.Exists("/proc/cpuinfo"))
                {
                    foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
                    {
                        // The first line starting with any of the three keys wins. Its text after
                        // the first colon, trimmed, is returned, so "model name\t: X" gives "X".
                        if (line.StartsWith("model name", StringComparison.Ordinal) || line.StartsWith("Hardware", StringComparison.Ordinal) || line.StartsWith("CPU part", StringComparison.Ordinal))
                        {
                            int i = line.IndexOf(':');
                            if (i >= 0)
                            {
                                return line.Substring(i + 1).Trim();
                            }
                        }
                    }
                }
                // This is used when /proc/cpuinfo is absent or has no matching line. An unset
                // variable yields an empty string rather than null.
                return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
