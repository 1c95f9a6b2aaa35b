/*
 * Registers the executable as a Windows service when run through the installer tooling. One
 * ServiceInstaller names the service and sets manual start, and one ServiceProcessInstaller sets
 * the LocalSystem account. The name comes from the static serviceName, which MainService also
 * uses, so the two stay in agreement.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace MCUService
{
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Changing this renames both the installed service and the ServiceName that MainService
        /// sets at runtime.
        /// </summary>
        public static string serviceName = "MCU Service";
        private ServiceInstaller m_ThisService;
        private ServiceProcessInstaller m_ThisServiceProcess;

        public ProjectInstaller()
        {
            m_ThisService = new ServiceInstaller();
            m_ThisServiceProcess = new ServiceProcessInstaller();
            m_ThisServiceProcess.Account = ServiceAccount.LocalSystem;
            m_ThisService.ServiceName = serviceName;
            // With manual start, the service is not started with the system.
            m_ThisService.StartType = ServiceStartMode.Manual;

            Installers.Add(m_ThisService);
            Installers.Add(m_ThisServiceProcess);
        }
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so this only forwards to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
        }
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
