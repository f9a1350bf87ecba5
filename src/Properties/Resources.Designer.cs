namespace zenvofen.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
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
                    resourceMan = new global::System.Resources.ResourceManager("zenvofen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap echo_sounder_b
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("echo_sounder_b", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Exit_b
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Exit_b", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap info_b
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("info_b", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap LEDOff
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LEDOff", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap LEDOn
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LEDOn", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap system_b
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("system_b", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap tide_b
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tide_b", resourceCulture)));
            }
        }
    }
}
