using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The autoupdate URL configuration for the NCS sync utility.
    /// </summary>
    public interface INcsSyncUtilityAutoUpdateUrlProvider : IAutoUpdateUrlProviderPlugin
    {
    }
}
