/*
 * Exposes the auto-update feed address for the NCS sync utility by handing its built-in appcast
 * address to the device sync options model and returning whatever that model gives back.
 */
using WelroLio.Capsure.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    [InjectedSingleton]
    public class NcsSyncUtilityAutoUpdateUrlProvider : INcsSyncUtilityAutoUpdateUrlProvider
    {
        private const string NcsAutoUpdateFeedUrl = @"https://downloads.vendor.example/downloads/AutoUpdate/Capsure/CapsureSyncNCS_win_appcast.xml";

        private readonly IDeviceSyncOptionsModel _deviceSyncOptionsModel;

        public NcsSyncUtilityAutoUpdateUrlProvider(IDeviceSyncOptionsModel deviceSyncOptionsModel)
        {
            _deviceSyncOptionsModel = deviceSyncOptionsModel;
        }

        public string AutoUpdateFeedUrl
        {
            // Not cached: each read queries the options model again.
            get { return _deviceSyncOptionsModel.GetAutoUpdateFeedUrl(NcsAutoUpdateFeedUrl); }
        }
    }
}
