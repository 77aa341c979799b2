// Stand-in for UnityEngine.SystemInfo: plain C# replacement, not Unity's code.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The host machine as the game sees it: real names, memory and processors where the host
    /// tells them, and a graphics device that draws nothing ("Null Device", as a -nographics run).
    /// </summary>
    public static class SystemInfo
    {
        static string sUniqueId;

        public static string deviceModel { get { return "Headless Host"; } }

        public static string deviceName { get { return Environment.MachineName; } }

        /// <summary>Stable for the machine: a SHA-1 of its name, 40 hex digits.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (sUniqueId == null)
                {
                    using (SHA1 sha = SHA1.Create())
                    {
                        byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("device:" + Environment.MachineName));
                        StringBuilder sb = new StringBuilder();
                        foreach (byte b in hash)
                            sb.Append(b.ToString("x2"));
                        sUniqueId = sb.ToString();
                    }
                }
                return sUniqueId;
            }
        }

        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }

        public static int processorCount { get { return Environment.ProcessorCount; } }

        /// <summary>The "model name" of /proc/cpuinfo, else the architecture.</summary>
        public static string processorType
        {
            get
            {
                string model = ProcField("/proc/cpuinfo", "model name");
                return model ?? RuntimeInformation.ProcessArchitecture.ToString();
            }
        }

        /// <summary>Megabytes of memory, from /proc/meminfo; 2048 when it cannot be read.</summary>
        public static int systemMemorySize
        {
            get
            {
                string total = ProcField("/proc/meminfo", "MemTotal");
                long kb;
                if (total != null && long.TryParse(total.Split(' ')[0], out kb))
                    return (int)(kb / 1024);
                return 2048;
            }
        }

        public static int graphicsMemorySize { get { return 0; } }

        public static string graphicsDeviceName { get { return "Null Device"; } }

        public static string graphicsDeviceVendor { get { return "Unity Technologies"; } }

        public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }

        public static bool supportsImageEffects { get { return false; } }

        static string ProcField(string file, string key)
        {
            try
            {
                if (!File.Exists(file))
                    return null;
                foreach (string line in File.ReadAllLines(file))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0 && line.Substring(0, colon).Trim() == key)
                        return line.Substring(colon + 1).Trim();
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return null;
        }
    }
}
