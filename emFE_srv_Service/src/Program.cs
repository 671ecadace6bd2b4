/*
 * Process entry point that hands a single CServiceMain instance to the service control dispatcher.
 */
using System.ServiceProcess;

namespace emFE_srv_Service
{
    /// <summary>
    /// サーバメイン
    /// </summary>
    static class Program
    {
        /// <summary>
        /// サービスメインエントリポイント
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new CServiceMain() 
			};
            // Blocks until the service stops, and works only when the service control manager
            // starts the process.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
