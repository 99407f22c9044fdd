/*
 * Supplies startup settings in which device palettes are not loaded the standard way. Instead,
 * each authorized file in the local device-file cache whose type is XRCXML is passed to the sync
 * palette importer as a system palette. Both collaborators arrive through the constructor and are
 * only read afterwards.
 */
using WelroLio.Capsure.Core.Sync;
using WelroLio.Capsure.SyncWebService;
using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided capsure-specific app startup configuration.</summary>
    [InjectedSingleton]
    public class CapsureAppStartup : ICapsureAppStartup
    {
        private readonly IDeviceFileLocalCacheModel _deviceFileLocalCacheModel;
        private readonly ISyncPaletteImporter _syncPaletteImporter;

        /// <summary>Creates a new instance.</summary>
        public CapsureAppStartup(IDeviceFileLocalCacheModel deviceFileLocalCacheModel, ISyncPaletteImporter syncPaletteImporter)
        {
            _deviceFileLocalCacheModel = deviceFileLocalCacheModel;
            _syncPaletteImporter = syncPaletteImporter;
        }

        /// <returns><see cref="IAppStartupPlugin.ShouldLoadDevicePalettes"/></returns>
        public bool ShouldLoadDevicePalettes
        {
            get { return false; }
        }

        /// <returns><see cref="IAppStartupPlugin.LoadAdditionalSystemPalettes"/></returns>
        public void LoadAdditionalSystemPalettes()
        {
            var allFileInfos = _deviceFileLocalCacheModel.LoadAllAuthorizedLocalCacheFiles();
            foreach (var fileInfo in allFileInfos)
            {
                // Files of any other type are skipped. The palette the importer returns is not
                // used here, and an empty cache means the importer is never called.
                if (fileInfo.FileType == FileTypes.XRCXML)
                {
                    _syncPaletteImporter.FindOrLoadSystemPalette(fileInfo);
                }
            }
        }
    }
}
