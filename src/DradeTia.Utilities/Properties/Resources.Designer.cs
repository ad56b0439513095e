namespace DradeTia.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx, embedded as
    /// DradeTia.Utilities.Properties.Resources.resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DradeTia.Utilities.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Default product folder name under AppData ("DradeTia").
        /// </summary>
        internal static string ApplicationData_ProductH73
        {
            get { return ResourceManager.GetString("ApplicationData_ProductH73", resourceCulture); }
        }

        /// <summary>
        /// Default sub-product folder name ("Tools").
        /// </summary>
        internal static string ApplicationData_SubProductH73
        {
            get { return ResourceManager.GetString("ApplicationData_SubProductH73", resourceCulture); }
        }
    }
}
