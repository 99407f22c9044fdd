using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The capsure-specific app startup configuration.
    /// </summary>
    public interface ICapsureAppStartup : IAppStartupPlugin
    {
    }
}
