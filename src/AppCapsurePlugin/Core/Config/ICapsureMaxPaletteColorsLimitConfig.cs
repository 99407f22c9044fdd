using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The capsure-specific max palette colors limit configuration.
    /// </summary>
    public interface ICapsureMaxPaletteColorsLimitConfig : IMaxPaletteColorsLimitConfig
    {
    }
}
