/*
 * Supplies the sync utility's auto-update feed address. It reads the general feed URL from the
 * injected device sync options model each time it is requested, not the desktop URL that the
 * palettes provider reads.
 */
using WelroLio.Capsure.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided autoupdate URL configuration for sync utility.</summary>
    [InjectedSingleton]
    public class SyncUtilityAutoUpdateUrlProvider : ISyncUtilityAutoUpdateUrlProvider
    {
        private readonly IDeviceSyncOptionsModel _deviceSyncOptionsModel;

        public SyncUtilityAutoUpdateUrlProvider(IDeviceSyncOptionsModel deviceSyncOptionsModel)
        {
            _deviceSyncOptionsModel = deviceSyncOptionsModel;
        }

        /// <returns><see cref="IAutoUpdateUrlProviderPlugin.AutoUpdateFeedUrl"/></returns>
        public string AutoUpdateFeedUrl
        {
            get { return _deviceSyncOptionsModel.AutoUpdateFeedUrl; }
        }
    }
}
