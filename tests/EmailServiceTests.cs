/*
 * Checks remote sending against a local SMTP debug server and checks that the password decoder
 * handles UTF-8 text.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Rendario.Services.Email
{
	public class EmailServiceTests
	{
		[Fact]
		public void ServerSendsRemoteMailReportsFailureAndFreesPort()
		{
			// aiosmtpd prints each message it receives to stdout, and -u keeps that output
			// unbuffered, so the test can search it for the subject and the attachment name.
			Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2526") { UseShellExecute = false, RedirectStandardOutput = true });
			// Gives the Python server time to bind port 2526 before any mail is sent.
			Thread.Sleep(2000);
			EmailDispatcherServer server = new EmailDispatcherServer();
			IEmailDispatcher dispatcher = (IEmailDispatcher)Activator.GetObject(typeof(IEmailDispatcher), "tcp://localhost:9998/RENDARIO.Applications.NotificationService.EmailDispatcher");
			MailMessage message = new MailMessage { From = "a@x.org", To = "b@x.org", Subject = "Hi there", Body = "Hello" };
			MailHostInfo host = new MailHostInfo { Address = "127.0.0.1", Port = 2526 };
			Credentials creds = new Credentials { Username = "user", Password = "c2VjcmV0" };

			dispatcher.SendMail(message, host, creds, new[] { new Attachment { Name = "report.txt", Data = new byte[] { 1, 2 } } });
			// The process is killed first so that its stdout closes and ReadToEnd can return.
			smtp.Kill();
			string output = smtp.StandardOutput.ReadToEnd();
			Assert.Contains("Hi there", output);
			Assert.Contains("report.txt", output);

			// A send with null credentials and attachments must reach the caller as an exception.
			Assert.ThrowsAny<Exception>(() => dispatcher.SendMail(message, host, null, null));
			server.Dispose();
			// Start throws if port 9998 is still held, so this shows that Dispose released it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 9998);
			listener.Start();
			listener.Stop();
		}

		[Fact]
		public void DecodeTurnsBase64PasswordBackIntoText()
		{
			Assert.Equal("pässword", PasswordEncoder.Decode("cMOkc3N3b3Jk"));
		}
	}
}
