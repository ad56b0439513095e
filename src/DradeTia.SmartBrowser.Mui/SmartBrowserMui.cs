/*
 * Forwards string lookups to Localization with this assembly passed in, so codes are looked up
 * against it, and forwards control-text setting for a container.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DradeTia.SmartBrowser.Mui
{
	public static class SmartBrowserMui
	{
		/// <summary>
		/// NoInlining keeps GetExecutingAssembly reporting this assembly, since inlining into
		/// another assembly's caller could make it return that caller's assembly instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string mlCode, string defaultValue = "")
		{
			return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string name, object[] arguments)
		{
			return Localization.GetString(Assembly.GetExecutingAssembly(), name, arguments);
		}

		public static void SetControlsText(Control container)
		{
			Localization.SetControlsText(container);
		}
	}

	public class SmartBrowserMuiHack
	{
	}
}
