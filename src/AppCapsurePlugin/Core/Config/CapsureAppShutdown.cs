/*
 * Tells app shutdown that device palettes are not to be stored. The class holds no state and the
 * answer never changes.
 */
using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided capsure-specific app shutdown configuration.</summary>
    [InjectedSingleton]
    public class CapsureAppShutdown : ICapsureAppShutdown
    {
        /// <returns><see cref="IAppShutdownPlugin.ShouldStoreDevicePalettes"/></returns>
        public bool ShouldStoreDevicePalettes
        {
            get { return false; }
        }
    }
}
