using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The autoupdate URL configuration for sync utility.
    /// </summary>
    public interface ISyncUtilityAutoUpdateUrlProvider : IAutoUpdateUrlProviderPlugin
    {
    }
}
