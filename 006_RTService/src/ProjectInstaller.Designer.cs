namespace RTService
{
	
	public partial class ProjectInstaller 
		: global::System.Configuration.Install.Installer
	{

		private global::System.ComponentModel.IContainer components;

		private global::System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;

		private global::System.ServiceProcess.ServiceInstaller serviceInstaller1;

		protected override void Dispose(bool disposing) 
		{
			if ((disposing && (components != null))) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() 
		{
            this.serviceProcessInstaller1 = new global::System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new global::System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = global::System.ServiceProcess.ServiceAccount.NetworkService;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.ServiceName = "RTService";
            this.serviceInstaller1.StartType = global::System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new global::System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});

		}
	}
}
