using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The autoupdate URL configuration for the RM200QC sync utility.
    /// </summary>
    public interface IQcSyncUtilityAutoUpdateUrlProvider : IAutoUpdateUrlProviderPlugin
    {
    }
}
