using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The capsure-specific app shutdown configuration.
    /// </summary>
    public interface ICapsureAppShutdown : IAppShutdownPlugin
    {
    }
}
