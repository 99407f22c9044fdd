using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The autoupdate URL configuration for palettes.
    /// </summary>
    public interface IPalettesAutoUpdateUrlProvider : IAutoUpdateUrlProviderPlugin
    {
    }
}
