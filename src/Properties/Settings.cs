/*
 * Exposes the application-scoped integer setting RemotingTcpPort, which is 9998 unless
 * configuration gives another value.
 */
using System.Configuration;

namespace Rendario.Services.Email.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static readonly Settings Default = new Settings();

		[ApplicationScopedSetting]
		[DefaultSettingValue("9998")]
		public int RemotingTcpPort
		{
			get { return (int)this["RemotingTcpPort"]; }
		}
	}
}
