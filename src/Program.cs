/*
 * Entry point that hands one email notification service instance to ServiceBase.Run.
 */
using System.ServiceProcess;

namespace Rendario.Services.Email
{
	static class Program
	{
		private static void Main()
		{
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] { new RendarioEmailNotificationService() };

			ServiceBase.Run(ServicesToRun);
		}
	}
}
