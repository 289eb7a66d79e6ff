/*
 * Defines the interface remote callers use to send one mail, with the serializable data types
 * passed on each call: message, host, credentials and attachments.
 */
using System;

namespace Rendario.Services.Email
{
	public interface IEmailDispatcher
	{
		void SendMail(MailMessage message, MailHostInfo info, Credentials creds, Attachment[] attachments);
	}

	[Serializable] public class MailMessage { public string From, To, Subject, Body; }
	[Serializable] public class MailHostInfo { public string Address; public int Port; }
	[Serializable] public class Credentials { public string Username, Password, Domain; }
	[Serializable] public class Attachment { public string Name; public byte[] Data; }
}
