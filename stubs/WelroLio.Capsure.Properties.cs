// The host's stand-in: the CAPSURE core's resources, not the plug-in's.
using System.Globalization;

namespace WelroLio.Capsure.Properties
{
    /// <summary>The CAPSURE core's localized resources.</summary>
    public static class Resources
    {
        /// <summary>The culture that the resources are read in.</summary>
        public static CultureInfo Culture { get; set; }
    }
}
