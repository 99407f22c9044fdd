using System.Globalization;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The resource culture configuration for capsure.
    /// </summary>
    public interface ICapsureResourceCultureConfigurator
    {
        /// <summary>
        /// Configures the culture of the capsure resources.
        /// </summary>
        /// <param name="culture">The culture to read the resources in.</param>
        void Configure(CultureInfo culture);
    }
}
