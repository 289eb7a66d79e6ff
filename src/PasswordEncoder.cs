/*
 * Turns a Base64 string back into text by reading its bytes as UTF-8.
 */
using System;
using System.Text;

namespace Rendario.Services.Email
{
	public static class PasswordEncoder
	{
		public static string Decode(string encoded)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
		}
	}
}
