/*
 * Supplies the auto-update feed address for the palettes application. It reads the desktop feed
 * URL from the injected device sync options model on every access rather than storing it.
 */
using WelroLio.Capsure.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided autoupdate URL configuration for palettes.</summary>
    [InjectedSingleton]
    public class PalettesAutoUpdateUrlProvider : IPalettesAutoUpdateUrlProvider
    {
        private readonly IDeviceSyncOptionsModel _deviceSyncOptionsModel;

        public PalettesAutoUpdateUrlProvider(IDeviceSyncOptionsModel deviceSyncOptionsModel)
        {
            // The options model is the only dependency and is kept for the getter below.
            _deviceSyncOptionsModel = deviceSyncOptionsModel;
        }

        /// <returns><see cref="IAutoUpdateUrlProviderPlugin.AutoUpdateFeedUrl"/></returns>
        public string AutoUpdateFeedUrl
        {
            get { return _deviceSyncOptionsModel.AutoUpdateFeedUrlDesktop; }
        }
    }
}
