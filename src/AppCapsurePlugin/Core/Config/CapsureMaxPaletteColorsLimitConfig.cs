/*
 * Fixes the user-palette color limit at 100 for this plugin. The value depends on no state and is
 * returned unchanged on every read.
 */
using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided capsure-specific max palette colors limit configuration.</summary>
    [InjectedSingleton]
    public class CapsureMaxPaletteColorsLimitConfig : ICapsureMaxPaletteColorsLimitConfig
    {
        /// <returns><see cref="IMaxPaletteColorsLimitConfig.MaxUserPaletteColorLimit"/></returns>
        public int MaxUserPaletteColorLimit
        {
            get { return 100; }
        }
    }
}
