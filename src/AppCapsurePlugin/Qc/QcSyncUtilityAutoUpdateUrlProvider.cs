/*
 * Exposes the auto-update feed address for the QC sync utility by passing its built-in appcast
 * address to the device sync options model and returning that model's result.
 */
using WelroLio.Capsure.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Update;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    [InjectedSingleton]
    public class QcSyncUtilityAutoUpdateUrlProvider : IQcSyncUtilityAutoUpdateUrlProvider
    {
        private const string QcAutoUpdateFeedUrl = @"https://downloads.vendor.example/downloads/AutoUpdate/Capsure/CapsureSyncQC_win_appcast.xml";

        private readonly IDeviceSyncOptionsModel _deviceSyncOptionsModel;

        public QcSyncUtilityAutoUpdateUrlProvider(IDeviceSyncOptionsModel deviceSyncOptionsModel)
        {
            _deviceSyncOptionsModel = deviceSyncOptionsModel;
        }

        public string AutoUpdateFeedUrl
        {
            // Not cached: each read queries the options model again.
            get { return _deviceSyncOptionsModel.GetAutoUpdateFeedUrl(QcAutoUpdateFeedUrl); }
        }
    }
}
