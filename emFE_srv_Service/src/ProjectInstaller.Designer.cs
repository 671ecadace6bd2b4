using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;


namespace emFE_srv_Service
{
	partial class ProjectInstaller
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.emFE_srv_ProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.emFE_srv_Installer = new System.ServiceProcess.ServiceInstaller();
            // 
            // emFE_srv_ProcessInstaller
            // 
            this.emFE_srv_ProcessInstaller.Password = null;
            this.emFE_srv_ProcessInstaller.Username = null;
            // 
            // emFE_srv_Installer
            // 
            this.emFE_srv_Installer.Description = "ファイルサーバのデータ分析・峻別を可能にします。このサービスが停止している場合、動作しません。";
            this.emFE_srv_Installer.DisplayName = "ecoMinder/FE Service";
            this.emFE_srv_Installer.ServiceName = "emFEsrv";
            this.emFE_srv_Installer.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.emFE_srv_ProcessInstaller,
            this.emFE_srv_Installer});

        }

		#endregion
        private ServiceProcessInstaller emFE_srv_ProcessInstaller;
        private ServiceInstaller emFE_srv_Installer;
	}
}
