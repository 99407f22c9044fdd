/*
 * Keeps one device item's fan-deck container and device palette in step with sync state.
 * StartListeningForSyncChanges binds the model to a device id and the two items, fills them at
 * once, and then subscribes to three events. A change in sync-available files rebuilds the
 * fan-deck list, a change in locally cached files registers newly usable system palettes, and a
 * new last exported palette replaces the device palette's colors. Online fan decks are also added
 * as system palettes, after which bridge-to names are retried everywhere. Disposal removes the
 * subscriptions.
 */
using log4net;
using WelroLio.Core.StateTrackers;
using WelroLio.Capsure.Core.Sync;
using WelroLio.Capsure.SyncWebService;
using WelroLio.Core.ColorObjects;
using System.Collections.Generic;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.ItemObjectSupport;
using System.Reflection;
using WelroLio.Core.Bridging;
using WelroLio.Core.Config;
using WelroLio.Core.UI;
using WelroLio.UI.Command;

namespace WelroLio.Capsure.Plugin.Core.ItemObjectSupport
{
    /// <summary>Provides logic for working with the device item tree.</summary>
    [InjectedSingleton]
    public class DeviceItemUpdateModel : DisposableBase, IDeviceItemUpdateModel
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Read once when the type initializes, so a log level changed later does not change
        /// whether these errors are written.
        /// </summary>
        private static readonly bool IsLogErrorEnabled = Log.IsErrorEnabled;

        private readonly ISyncExportMeasurementsModel _syncExportMeasurementsModel;
        private readonly IFileInfoModel _fileInfoModel;
        private readonly IItemObjectFactory _itemObjectFactory;
        private readonly ISyncPaletteImporter _syncPaletteImporter;
        private readonly IItemStateTracker _itemStateTracker;
        private readonly IBridgeColorInfoUtility _bridgeColorInfoUtility;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private readonly IItemCommandHandlerLogic _itemCommandHandlerLogic;
        private readonly IBridgeToItemListManager _bridgeToItemListManager;
        private readonly IPaletteStateTracker _paletteStateTracker;
        private readonly IBridgeToItemNameResolver _bridgeToItemNameResolver;

        /// <summary>
        /// Bound by StartListeningForSyncChanges and read by every handler. The handlers are not
        /// subscribed until these are set.
        /// </summary>
        private string _deviceId;
        private PaletteItem _devicePaletteItem;
        private ContainerItem _fanDeckContainerItem;

        public DeviceItemUpdateModel(ISyncExportMeasurementsModel syncExportMeasurementsModel,
            IFileInfoModel fileInfoModel, IItemObjectFactory itemObjectFactory, ISyncPaletteImporter syncPaletteImporter,
            IItemStateTracker itemStateTracker, IBridgeColorInfoUtility bridgeColorInfoUtility, IDispatcherWrapper dispatcherWrapper,
            IItemCommandHandlerLogic itemCommandHandlerLogic, IBridgeToItemListManager bridgeToItemListManager, IPaletteStateTracker paletteStateTracker, IBridgeToItemNameResolver bridgeToItemNameResolver)
        {
            _syncExportMeasurementsModel = syncExportMeasurementsModel;
            _fileInfoModel = fileInfoModel;
            _itemObjectFactory = itemObjectFactory;
            _syncPaletteImporter = syncPaletteImporter;
            _itemStateTracker = itemStateTracker;
            _bridgeColorInfoUtility = bridgeColorInfoUtility;
            _dispatcherWrapper = dispatcherWrapper;
            _itemCommandHandlerLogic = itemCommandHandlerLogic;
            _bridgeToItemListManager = bridgeToItemListManager;
            _paletteStateTracker = paletteStateTracker;
            _bridgeToItemNameResolver = bridgeToItemNameResolver;
        }

        protected override void OnDispose()
        {
            UnregisterListeners();
        }

        private void UnregisterListeners()
        {
            _fileInfoModel.SyncAvailableFilesUpdated -= OnSyncAvailableFilesUpdated;
            _fileInfoModel.LocalCachedFilesUpdated -= OnLocalCachedFilesUpdated;
            _syncExportMeasurementsModel.LastExportedPaletteUpdated -= OnLastExportedPaletteUpdated;
        }

        /// <returns><see cref="IDeviceItemUpdateModel.StartListeningForSyncChanges"/></returns>
        public void StartListeningForSyncChanges(string deviceId, PaletteItem devicePaletteItem, ContainerItem fanDeckContainerItem)
        {
            // Dropped first so that a second call, such as for a new device item, does not leave
            // the handlers subscribed twice. The model then follows only the newest arguments.
            UnregisterListeners();
            _deviceId = deviceId;
            _devicePaletteItem = devicePaletteItem;
            _fanDeckContainerItem = fanDeckContainerItem;
            // Fills the fan-deck container without clearing it first, so this relies on the
            // container being empty here.
            ReloadFanDeckPaletteItems();
            // Called directly to seed the device palette from any export that already exists,
            // before any update event arrives.
            OnLastExportedPaletteUpdated();
            RegisterListeners();
        }

        private void RegisterListeners()
        {
            _fileInfoModel.SyncAvailableFilesUpdated += OnSyncAvailableFilesUpdated;
            _fileInfoModel.LocalCachedFilesUpdated += OnLocalCachedFilesUpdated;
            _syncExportMeasurementsModel.LastExportedPaletteUpdated += OnLastExportedPaletteUpdated;
        }

        private void OnSyncAvailableFilesUpdated()
        {
            // Clearing and rebuilding run together in one dispatched action, so each rebuild
            // starts from an empty container.
            _dispatcherWrapper.SafeDispatch(()=>{
            _fanDeckContainerItem.Items.Clear();
            ReloadFanDeckPaletteItems();
            });
        }

        private void ReloadFanDeckPaletteItems()
        {
            // Each of the device's XRCXML files is matched to a sync-available file by device file
            // id; a file with no match, or one not in the local cache, is logged and skipped.
            // Example: with three files where one is uncached and one fails to load, one new
            // fan-deck item is added and the container is sorted once.
            var fanDeckFileInfos = _fileInfoModel.GetDeviceFiles(_deviceId, FileTypes.XRCXML);
            var anyPalettesAdded = false;
            foreach (var fanDeckFileInfo in fanDeckFileInfos)
            {
                var syncFileInfo = _fileInfoModel.GetSyncAvailableFileByDeviceFileId(_deviceId, fanDeckFileInfo.DeviceFileId);
                if (syncFileInfo == null || !syncFileInfo.IsInLocalCache)
                {
                    if (IsLogErrorEnabled) { Log.ErrorFormat("Unable to create palette item because file [{0}] is not in the local cache (or is not authorized for device {1}).", fanDeckFileInfo.DeviceFileId, _deviceId); }
                }
                else
                {
                    var fanDeckPalette = _syncPaletteImporter.FindOrLoadSystemPalette(syncFileInfo);
                    if (fanDeckPalette == null) {
                        if (IsLogErrorEnabled) { Log.ErrorFormat("Unable to find or load system palette [{0}], which may indicate a corrupted cache file.", fanDeckFileInfo); }
                        continue;
                    }
                    var fanDeckPaletteItem = _itemObjectFactory.CreatePaletteItem(fanDeckPalette);
                    _fanDeckContainerItem.Items.Add(fanDeckPaletteItem);
                    anyPalettesAdded = true;
                    AddSystemPaletteItem(syncFileInfo, fanDeckPalette);
                }
            }
            // Sorting is skipped when nothing was added, such as when the device has no usable
            // files.
            if (anyPalettesAdded) {
              _fanDeckContainerItem.SortItemsByName();
            }
        }

        private void AddSystemPaletteItem(FileInfoItem syncFileInfo, Palette systemPalette)
        {
            // Offline files still get a fan-deck item but are never registered as system palettes.
            if (!syncFileInfo.IsOnline) { return; }
            var systemPaletteItem = _itemStateTracker.SystemPalettesRootItem.FindPaletteItemByPalette(systemPalette);
            // Only a palette not yet under the system palettes root is added, so repeated reloads
            // and cache events do not add it twice.
            if (systemPaletteItem == null)
            {
                _itemCommandHandlerLogic.AddSystemPaletteItem(systemPalette);
                _bridgeToItemListManager.AddSystemPalette(systemPalette);
                // Once the new system palette is registered, bridge-to resolution is retried for
                // every palette in every palette list, giving references another chance to
                // resolve. The cost grows with the total number of palettes.
                foreach (var paletteList in _paletteStateTracker.AllPaletteLists)
                {
                    foreach (var palette in paletteList)
                    {
                        _bridgeToItemNameResolver.RetryBridgeToResolution(palette);
                    }
                }
            }
        }

        private void OnLocalCachedFilesUpdated()
        {
            // Unlike the reload, this path matches files by local data path, does not check the
            // local-cache flag, and leaves the fan-deck container untouched; it only registers
            // system palettes.
            var fanDeckFileInfos = _fileInfoModel.GetLocalCachedFiles(_deviceId, FileTypes.XRCXML);
            foreach (var fanDeckFileInfo in fanDeckFileInfos)
            {
                var syncFileInfo = _fileInfoModel.GetSyncAvailableFileByLocalDataPath(_deviceId, fanDeckFileInfo.LocalDataFilePath);
                if (syncFileInfo == null)
                {
                    if (IsLogErrorEnabled) { Log.ErrorFormat("Unable to create palette item, most likely because file [{0}] is not authorized for device [{1}].", fanDeckFileInfo.LocalDataFilePath, _deviceId); }
                }
                else
                {
                    var fanDeckPalette = _syncPaletteImporter.FindOrLoadSystemPalette(syncFileInfo);
                    if (fanDeckPalette == null)
                    {
                        if (IsLogErrorEnabled) { Log.ErrorFormat("Unable to find or load system palette [{0}], which may indicate a corrupted cache file.", fanDeckFileInfo); }
                    }
                    else
                    {
                        AddSystemPaletteItem(syncFileInfo, fanDeckPalette);
                    }
                }
            }
        }

        private void OnLastExportedPaletteUpdated()
        {
            // Cleared first, so a null last export leaves the device palette empty rather than
            // holding stale colors.
            _devicePaletteItem.Palette.Colors.Clear();
            var lastExportedPalette = _syncExportMeasurementsModel.LastExportedPalette;
            if (lastExportedPalette != null)
            {
                // A clone is edited so that removing fixed color infos does not alter the palette
                // held by the export model.
                var lastExportedPaletteClone = lastExportedPalette.Clone(true);
                _bridgeColorInfoUtility.RemoveAllFixedColorInfos(lastExportedPaletteClone);
                _devicePaletteItem.Palette.Colors.AddRange(lastExportedPaletteClone.Colors);
            }
        }
    }
}
