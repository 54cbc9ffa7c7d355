using System.ServiceProcess;

namespace ObleTia.WelnoRex7.LicenseClientManager
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main()
		{
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] 
			{ 
				new LicenseClientWindowsService() 
			};
			// Run blocks until the service stops. The process must be started by the service
			// control manager.
			ServiceBase.Run(ServicesToRun);
		}
	}
}
