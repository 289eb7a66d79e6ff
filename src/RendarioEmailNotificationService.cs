/*
 * Windows service that creates an EmailDispatcherServer when it starts and disposes of it when it
 * stops.
 */
using System.ServiceProcess;

namespace Rendario.Services.Email
{
	public class RendarioEmailNotificationService : ServiceBase
	{
		EmailDispatcherServer server;

		protected override void OnStart(string[] args)
		{
			server = new EmailDispatcherServer();
		}

		protected override void OnStop()
		{
			server.Dispose();
		}
	}
}
