/*
 * Installer found through RunInstaller(true); its constructor builds the service installers.
 */
namespace RTService
{
	
	[global::System.ComponentModel.RunInstaller(true)]
	public partial class ProjectInstaller 
		: global::System.Configuration.Install.Installer
	{
		
		public ProjectInstaller()
		{
			InitializeComponent();
		}
	}
}
