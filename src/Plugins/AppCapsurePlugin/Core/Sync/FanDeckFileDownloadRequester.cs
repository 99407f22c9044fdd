/*
 * Flags fan deck files for download to the local cache for one device. It asks the file info model
 * for that device's sync-available files of the XRCXML type. It then passes each qualifying item
 * to the file info merger and logs it at info level.
 */
using System.Reflection;
using WelroLio.Core.Config;
using WelroLio.Capsure.Core.Sync;
using log4net;

namespace WelroLio.Capsure.Plugin.Core.Sync
{
    [InjectedSingleton]
    public class FanDeckFileDownloadRequester : IFanDeckFileDownloadRequester, IAdditionalFileDownloadRequester
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Read once when the type is initialised, so the loop below does not build log messages
        /// when info logging is off.
        /// </summary>
        private static readonly bool IsLogInfoEnabled = Log.IsInfoEnabled;
        private readonly IFileInfoModel _fileInfoModel;
        private readonly IFileInfoMerger _fileInfoMerger;

        public FanDeckFileDownloadRequester(IFileInfoModel fileInfoModel, IFileInfoMerger fileInfoMerger)
        {
            _fileInfoModel = fileInfoModel;
            _fileInfoMerger = fileInfoMerger;
        }

        public void FlagAdditionalFilesToDownload(string deviceId)
        {
            var syncedPaletteFileInfoItems = _fileInfoModel.GetSyncAvailableFiles(deviceId, SyncWebService.FileTypes.XRCXML);

            foreach (var fileInfoItem in syncedPaletteFileInfoItems)
            {
                // Only files that are on the device, not in the cache and not already flagged are
                // passed on, so repeated calls do not flag the same file twice.
                if (fileInfoItem.IsOnDevice && !fileInfoItem.IsInLocalCache && !fileInfoItem.IsSetToSyncToLocalCache)
                {
                    if (IsLogInfoEnabled)
                    {
                        Log.InfoFormat("Fan deck [{0}] will automatically be downloaded to the local cache for app use.", fileInfoItem);
                    }
                    _fileInfoMerger.SetFileToDownloadToCache(fileInfoItem);
                }
            }
        }
    }
}
