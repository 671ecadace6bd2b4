/*
 * Installer found by install tools through RunInstaller(true); it registers the emFEsrv service
 * with automatic start.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace emFE_srv_Service
{
    /// <summary>
    /// サーバインストーラー
    /// </summary>
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectInstaller()
        {
            // Builds the process and service installers declared in the designer part.
            InitializeComponent();
        }
    }
}
