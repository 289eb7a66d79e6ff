/*
 * Builds an SMTP client from the host info and credentials, copies the message and attachments
 * into a System.Net.Mail message, and sends it synchronously; any failure is rethrown to the
 * caller.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace Rendario.Services.Email
{
	public class EmailDispatcher : MarshalByRefObject
		, IEmailDispatcher
	{
		public void SendMail(MailMessage message, MailHostInfo info, Credentials creds, Attachment[] attachments)
		{
			try
			{
				SmtpClient client;
				// A port of zero or below leaves the client on its default SMTP port.
				if (info.Port > 0)
				{
					client = new SmtpClient(info.Address, info.Port);
				}
				else
				{
					client = new SmtpClient(info.Address);
				}

				// With no credentials, the client signs in as the process's default network
				// identity.
				if (creds == null)
				{
					client.Credentials = CredentialCache.DefaultNetworkCredentials;
				}
				else
				{
					client.Credentials = new NetworkCredential(creds.Username, PasswordEncoder.Decode(creds.Password), creds.Domain);
				}

				System.Net.Mail.MailMessage emailMessage = new System.Net.Mail.MailMessage(message.From, message.To, message.Subject, message.Body);
				if (attachments != null)
				{
					foreach (Attachment attach in attachments)
					{
						// Each attachment's bytes are wrapped in a memory stream; disposing the
						// message below also disposes these attachments.
						emailMessage.Attachments.Add(new System.Net.Mail.Attachment(new System.IO.MemoryStream(attach.Data), attach.Name));
					}
				}
				using (client)
				using (emailMessage)
				{
					client.Send(emailMessage);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	}
}
