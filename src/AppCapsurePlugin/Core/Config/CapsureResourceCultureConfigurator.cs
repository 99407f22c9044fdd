using System.Globalization;
using WelroLio.Capsure.Properties;
using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided resource culture configuration for capsure.</summary>
    [InjectedSingleton]
    public class CapsureResourceCultureConfigurator : ICapsureResourceCultureConfigurator
    {
        /// <summary>Configures the culture for <see cref="Resources"/>.</summary>
        public void Configure(CultureInfo culture)
        {
            // Resources.Culture is static, so every later lookup in these resources uses this
            // culture.
            Resources.Culture = culture;
        }
    }
}
