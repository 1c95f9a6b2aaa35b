// Stand-in for the ServiceManagement library: the Windows service manager of a remote PC
// (ServiceCheck, with LogonUser impersonation) and its admin share (SmbFileContainer).
// Neither host exists here. ServiceCheck keeps the state of each service per host in memory
// (installed, running/stopped), so install/start/stop/scan behave as on a PC that has them;
// Impersonation finds no Windows logon and says so (false). SmbFileContainer maps the admin
// share of a host to a local folder (temp/SmbFileContainer/<host>) and really copies files.
// Only the members that 007 C_ads, 009 FormMain/MainService and 010 FormImage call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.ServiceProcess;

namespace ServiceManagement
{
    /// <summary>
    /// Same signature as MCUService.ConsoleWrite but a separate type; the two are not
    /// interchangeable.
    /// </summary>
    public delegate string ConsoleWrite(string s, object[] values, System.Drawing.Color color, bool newLine = true);

    /// <summary>Installs, starts, stops and queries one service on a host.</summary>
    public class ServiceCheck
    {
        private class Service { public string path; public ServiceControllerStatus status = ServiceControllerStatus.Stopped; }
        // host -> service name -> state
        private static readonly Dictionary<string, Dictionary<string, Service>> hosts = new Dictionary<string, Dictionary<string, Service>>();

        private readonly string host;
        private readonly ConsoleWrite log;

        /// <summary>Name of the service this instance manages.</summary>
        public string serviceNameToSet = "MCU Service";
        /// <summary>Set by scan().</summary>
        public bool bIsInstalled;
        /// <summary>Set by scan(); Stopped when the service is not installed.</summary>
        public ServiceControllerStatus status = ServiceControllerStatus.Stopped;

        /// <summary>Checks the ADS web-service host of a PC with an admin login.</summary>
        public ServiceCheck(string ip, string user, string pw)
        {
            host = ip;
            serviceNameToSet = "TcAdsWcfHost";
        }

        public ServiceCheck(string ip, ConsoleWrite logWrite)
        {
            host = ip;
            log = logWrite;
        }

        private Dictionary<string, Service> services
        {
            get
            {
                lock (hosts)
                {
                    if (!hosts.ContainsKey(host)) hosts[host] = new Dictionary<string, Service>();
                    return hosts[host];
                }
            }
        }

        private void write(string text)
        {
            if (log != null) log("msg_0000", new object[] { text }, Color.Black, true);
            else Console.WriteLine(text);
        }

        /// <summary>Reads installed state and status of the service; logs it when asked.</summary>
        public void scan(bool bLog = false)
        {
            Service s;
            bIsInstalled = services.TryGetValue(serviceNameToSet, out s);
            status = bIsInstalled ? s.status : ServiceControllerStatus.Stopped;
            if (bLog)
                write(string.Format("{0} on {1}: {2}", serviceNameToSet, host, bIsInstalled ? status.ToString() : "not installed"));
        }

        public void install(string path)
        {
            if (!services.ContainsKey(serviceNameToSet))
                services[serviceNameToSet] = new Service { path = path };
            write(string.Format("{0} installed on {1} ({2})", serviceNameToSet, host, path));
        }

        public void uninstall()
        {
            services.Remove(serviceNameToSet);
            write(string.Format("{0} removed from {1}", serviceNameToSet, host));
        }

        public void start() { setStatus(ServiceControllerStatus.Running); }

        public void stop() { setStatus(ServiceControllerStatus.Stopped); }

        private void setStatus(ServiceControllerStatus st)
        {
            Service s;
            if (!services.TryGetValue(serviceNameToSet, out s))
            {
                write(string.Format("{0} is not installed on {1}", serviceNameToSet, host));
                return;
            }
            s.status = st;
            write(string.Format("{0} on {1}: {2}", serviceNameToSet, host, st));
        }

        /// <summary>Windows logon of another user (LogonUser); there is none on this system.</summary>
        public class Impersonation
        {
            public bool StartImpersonate(string user, string password, string host)
            {
                Console.WriteLine("Impersonation of " + user + "@" + host + ": no Windows logon on this system");
                return false;
            }

            public void StopImpersonate() { }
        }
    }

    /// <summary>Admin share (\\host\C$) of the MCU PC, here a local folder per host.</summary>
    public class SmbFileContainer
    {
        private string host;
        private readonly ConsoleWrite log;

        public SmbFileContainer(string ip, string user, string pw, ConsoleWrite logWrite)
        {
            host = ip;
            log = logWrite;
        }

        private static string shareRoot(string ip)
        {
            return Path.Combine(Path.GetTempPath(), "SmbFileContainer", ip);
        }

        /// <summary>Connects to the share of a host; it is reachable when the host answers a ping.
        /// Later copies go to this host.</summary>
        public bool IsValidConnection(string ip)
        {
            try
            {
                if (new Ping().Send(ip, 1000).Status != IPStatus.Success) return false;
                host = ip;
                return true;
            }
            catch { return false; }
        }

        /// <summary>Copies a local folder to a folder (e.g. "\MCU Service") on the share of the host.</summary>
        public void CopyFilesToMCU(string sourcePath, string targetFolder, bool overwrite)
        {
            string target = Path.Combine(shareRoot(host), targetFolder.Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar));
            DirectoryCopy(sourcePath, target, "", true, overwrite);
            if (log != null) log("msg_0000", new object[] { "Copied " + sourcePath + " to " + target }, Color.Black, true);
        }

        /// <summary>Copies the files matching pattern ("" = all) and, if asked, the sub folders.</summary>
        public static void DirectoryCopy(string sourceDir, string destDir, string pattern, bool copySubDirs, bool overwrite)
        {
            var dir = new DirectoryInfo(sourceDir);
            Directory.CreateDirectory(destDir);
            foreach (var file in dir.GetFiles(string.IsNullOrEmpty(pattern) ? "*" : pattern))
                file.CopyTo(Path.Combine(destDir, file.Name), overwrite);
            if (copySubDirs)
                foreach (var sub in dir.GetDirectories())
                    DirectoryCopy(sub.FullName, Path.Combine(destDir, sub.Name), pattern, true, overwrite);
        }
    }
}
