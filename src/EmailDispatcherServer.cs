/*
 * Opens a TCP remoting channel on a configured port and exposes EmailDispatcher under a fixed URI
 * for remote callers; Dispose unregisters the channel.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace Rendario.Services.Email
{
	public class EmailDispatcherServer : IDisposable
	{
		readonly TcpChannel tcpChannel;
		public EmailDispatcherServer()
		{
			int port;
			try
			{    
				port = Email.Properties.Settings.Default.RemotingTcpPort;
			}
			catch
			{
				//if a port cannot be obtained, use the service default
				port = 9998;
			}

			try
			{
				tcpChannel = new TcpChannel(port);
				ChannelServices.RegisterChannel(tcpChannel,false);

				// SingleCall creates a new dispatcher for every remote call, so no state is kept
				// between sends.
				RemotingConfiguration.RegisterWellKnownServiceType(
				   typeof(EmailDispatcher),
				   "RENDARIO.Applications.NotificationService.EmailDispatcher",
				   WellKnownObjectMode.SingleCall);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void Dispose()
		{
			try
			{
				// Errors while unregistering are swallowed so that disposal never throws.
				ChannelServices.UnregisterChannel(tcpChannel);
			}
			catch
			{ }
		}
	}

}
