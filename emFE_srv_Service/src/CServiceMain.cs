/*
 * Runs the program as the Windows service named emFEsrv. OnStart creates the server object and
 * calls its Initialyze method. If that returns a negative value or throws, it logs an error event,
 * sets exit code -1 and stops the service. OnStop and OnShutdown both call the server's Finalize
 * and then clear the field, so whichever runs first releases it and the other skips the call.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;

namespace emFE_srv_Service
{
    public class CServiceMain : ServiceBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// サーバメインクラス
        /// </summary>
        private emFE_api_Server.CServer m_serverObj;
        /// <summary>
        /// サービスのクリーンアップ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ServiceName = "emFEsrv";
        }
        public CServiceMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// サービス開始する
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            try
            {
                m_serverObj = new emFE_api_Server.CServer();
                // A negative result counts as a failed start; zero or any positive value lets the
                // service keep running.
                if (m_serverObj.Initialyze()<0)
                {
                    EventLog.WriteEntry(emFE_com_Message.CMessage.CS_GetMessage(1008), System.Diagnostics.EventLogEntryType.Error);
                    // A nonzero exit code makes the service control manager report this stop as a
                    // failure.
                    this.ExitCode = -1; 
                    this.Stop();
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(emFE_com_Message.CMessage.CS_GetMessage(1001, ex.Message), System.Diagnostics.EventLogEntryType.Error);
                this.ExitCode = -1;
                this.Stop();
            }
        }

        protected override void OnStop()
        {
            // Null if the CServer constructor threw in OnStart, or once the other stop path has
            // already released the server.
            if (null != m_serverObj)
            {
                m_serverObj.Finalize();
                m_serverObj = null;
            }
        }

        protected override void OnShutdown()
        {
            if (null != m_serverObj)
            {
                m_serverObj.Finalize();
                m_serverObj = null;
            }
            base.OnShutdown();
        }


    }
}
