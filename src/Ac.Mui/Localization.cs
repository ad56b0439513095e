using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Localized texts from the string resources embedded in an assembly (every .resources it
    /// holds, for the current UI culture).
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// Looks in the calling assembly; returns the code itself when no text exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode)
        {
            return GetString(Assembly.GetCallingAssembly(), mlCode, mlCode);
        }

        public static string GetString(Assembly assembly, string mlCode, string defaultValue)
        {
            foreach (var resourceManager in GetResourceManagers(assembly))
            {
                if (resourceManager.GetObject(mlCode) is string text)
                {
                    return text;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// One manager per .resources of the assembly, made on the first look-up so that each
        /// resource set is read once.
        /// </summary>
        private static List<ResourceManager> GetResourceManagers(Assembly assembly)
        {
            lock (ResourceManagers)
            {
                if (!ResourceManagers.TryGetValue(assembly, out var managers))
                {
                    managers = assembly.GetManifestResourceNames()
                        .Where(name => name.EndsWith(".resources"))
                        .Select(name => new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly))
                        .ToList();
                    ResourceManagers.Add(assembly, managers);
                }
                return managers;
            }
        }

        private static readonly Dictionary<Assembly, List<ResourceManager>> ResourceManagers = new Dictionary<Assembly, List<ResourceManager>>();

        /// <summary>
        /// Formats the text, or the name itself when no text exists, with the arguments.
        /// </summary>
        public static string GetString(Assembly assembly, string name, object[] arguments)
        {
            return string.Format(GetString(assembly, name, name), arguments);
        }

        /// <summary>
        /// Sets the Text of the container and of every control under it from the text stored under
        /// the control's Name in the assembly that defines the container's type. Controls with no
        /// text are left as they are.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            SetControlsText(container.GetType().Assembly, container);
        }

        private static void SetControlsText(Assembly assembly, Control control)
        {
            string text = GetString(assembly, control.Name, (string)null);
            if (text != null)
            {
                control.Text = text;
            }

            foreach (Control child in control.Controls)
            {
                SetControlsText(assembly, child);
            }
        }
    }
}
