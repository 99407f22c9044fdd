/*
 * Builds a test host for the plug-in classes. It parses a text listing into file records, then
 * creates the shared services and passes the same instances to every plug-in class that takes
 * them. The construction order matters. Files is filled before Startup and the download requester
 * receive it, and Sync, the dispatcher, the item factory and the trackers are each created once
 * and handed to every class that takes them. Each service is then exposed through a read-only
 * property.
 */
using WelroLio.Capsure.Core.Config;
using WelroLio.Capsure.Core.Sync;
using WelroLio.Capsure.Plugin.Core.Config;
using WelroLio.Capsure.Plugin.Core.Device;
using WelroLio.Capsure.Plugin.Core.ItemObjectSupport;
using WelroLio.Capsure.Plugin.Core.Sync;
using WelroLio.Capsure.Plugin.UI;
using WelroLio.Capsure.Plugin.UI.Device;
using WelroLio.Capsure.SyncWebService;
using WelroLio.Capsure.UI;
using WelroLio.Core.Bridging;
using WelroLio.Core.Device;
using WelroLio.Core.ItemObjectSupport;
using WelroLio.Core.Models;
using WelroLio.Core.StateTrackers;
using WelroLio.Core.UI;
using WelroLio.Core.Update;
using WelroLio.Core.Utility;

/// <summary>Does the host's part: creates the host's stand-in services, fills the file state from a listing
/// and creates each plug-in class with those services, as the host would.</summary>
public class PluginHost
{
    /// <param name="listing">One line per fan deck file: its device file id; its flags, any of D (on the device),
    /// A (authorized for this device), C (in the local cache), O (online); its path, relative to <paramref name="folder"/>.</param>
    public PluginHost(string deviceName, IEnumerable<string> listing, string folder)
    {
        // The device id is the name plus a fixed suffix, so a name of "X" gives the id "X-0001".
        Device = new DeviceInfo(deviceName, deviceName + "-0001");
        // This needs Device to exist already, because the file model is keyed by its id.
        Files = new FileInfoModel(Device.DeviceId);
        // Only a '#' in the first column marks a comment, since the untrimmed line is tested. A
        // null separator splits on whitespace, and the limit of three keeps any spaces inside the
        // path. Each kept line needs all three fields, or the indexing below fails.
        foreach (var fields in listing.Where(line => line.Trim().Length > 0 && !line.StartsWith('#'))
            .Select(line => line.Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries)))
        {
            // For example, "F12 DAC decks/a.xml" gives id F12, on device, in cache, not online,
            // and authorized, with the path joined to folder. Flag letters are case-sensitive, and
            // A is passed to Add rather than set on the item.
            Files.Add(new FileInfoItem
            {
                DeviceFileId = fields[0],
                FileType = FileTypes.XRCXML,
                IsOnDevice = fields[1].Contains('D'),
                IsInLocalCache = fields[1].Contains('C'),
                IsOnline = fields[1].Contains('O'),
                LocalDataFilePath = Path.Combine(folder, fields[2])
            }, fields[1].Contains('A'));
        }

        // All four app-level models share one image cache.
        var imageCache = new ImageCache();
        PalettesModel = new PalettesAppLevelModel(imageCache);
        SyncUtilityModel = new SyncUtilityAppLevelModel(imageCache);
        NcsSyncUtilityModel = new NcsSyncUtilityAppLevelModel(imageCache);
        QcSyncUtilityModel = new QcSyncUtilityAppLevelModel(imageCache);
        // The feed URL is set before the providers are built, and all four providers receive this
        // same options object.
        SyncOptions = new DeviceSyncOptionsModel { AutoUpdateFeedUrlDesktop = "https://downloads.vendor.example/downloads/AutoUpdate/Capsure/CapsurePalettes_win_appcast.xml" };
        FeedProviders = new IAutoUpdateUrlProviderPlugin[]
        {
            new PalettesAutoUpdateUrlProvider(SyncOptions), new SyncUtilityAutoUpdateUrlProvider(SyncOptions),
            new NcsSyncUtilityAutoUpdateUrlProvider(SyncOptions), new QcSyncUtilityAutoUpdateUrlProvider(SyncOptions)
        };

        // The startup object receives Files after the listing loop has filled it.
        Importer = new SyncPaletteImporter();
        Startup = new CapsureAppStartup(Files, Importer);

        Sync = new SyncModel();
        SyncProcess = new SyncProcessViewModel();
        // The measurement target logic holds the same SyncModel that the host exposes as Sync.
        MeasurementTargetLogic = new CapsureDeviceMeasurementTargetLogic(Sync);
        QuitRequests = new AppQuitRequestTracker();
        // One dispatcher is shared by the quit view model and the item update model.
        var dispatcher = new DispatcherWrapper();
        QuitViewModel = new PaletteAppQuitViewModelPlugin(QuitRequests, SyncProcess, dispatcher);

        var factory = new ItemObjectFactory();
        Exports = new SyncExportMeasurementsModel();
        Items = new ItemStateTracker();
        Palettes = new PaletteStateTracker();
        BridgeLists = new BridgeToItemListManager();
        BridgeNames = new BridgeToItemNameResolver();
        // The command handler gets the same Items tracker and factory as the update model, so both
        // work on one item state.
        DeviceItemUpdateModel = new DeviceItemUpdateModel(Exports, Files, factory, Importer, Items, new BridgeColorInfoUtility(),
            dispatcher, new ItemCommandHandlerLogic(Items, factory), BridgeLists, Palettes, BridgeNames);
        DeviceItemBuilder = new DeviceContainerItemBuilder(factory, DeviceItemUpdateModel);
        // Files is passed twice, filling both constructor parameters with the same model.
        DownloadRequester = new FanDeckFileDownloadRequester(Files, Files);
        Converter = new BridgedMeasurementSetConverter(new DeviceBridgeColorProcessor(), new SyncDeviceImageDownloadModel(), new DelegateHelperWrapper());
        ControlSelector = new CapsureDeviceControlSelector();
    }

    public DeviceInfo Device { get; }
    public FileInfoModel Files { get; }
    public PalettesAppLevelModel PalettesModel { get; }
    public SyncUtilityAppLevelModel SyncUtilityModel { get; }
    public NcsSyncUtilityAppLevelModel NcsSyncUtilityModel { get; }
    public QcSyncUtilityAppLevelModel QcSyncUtilityModel { get; }
    public DeviceSyncOptionsModel SyncOptions { get; }
    public IAutoUpdateUrlProviderPlugin[] FeedProviders { get; }
    /// <summary>
    /// These property initializers run before the constructor body and need none of the shared
    /// services.
    /// </summary>
    public PalettesConfictAppConfig PalettesConflict { get; } = new PalettesConfictAppConfig();
    public SyncUtilityConfictAppConfig SyncUtilityConflict { get; } = new SyncUtilityConfictAppConfig();
    public SyncPaletteImporter Importer { get; }
    public CapsureAppStartup Startup { get; }
    public CapsureAppShutdown Shutdown { get; } = new CapsureAppShutdown();
    public CapsureMaxPaletteColorsLimitConfig ColorsLimit { get; } = new CapsureMaxPaletteColorsLimitConfig();
    public CapsureResourceCultureConfigurator CultureConfigurator { get; } = new CapsureResourceCultureConfigurator();
    public SyncModel Sync { get; }
    public SyncProcessViewModel SyncProcess { get; }
    public CapsureDeviceMeasurementTargetLogic MeasurementTargetLogic { get; }
    public AppQuitRequestTracker QuitRequests { get; }
    public PaletteAppQuitViewModelPlugin QuitViewModel { get; }
    public SyncExportMeasurementsModel Exports { get; }
    public ItemStateTracker Items { get; }
    public PaletteStateTracker Palettes { get; }
    public BridgeToItemListManager BridgeLists { get; }
    public BridgeToItemNameResolver BridgeNames { get; }
    public DeviceItemUpdateModel DeviceItemUpdateModel { get; }
    public DeviceContainerItemBuilder DeviceItemBuilder { get; }
    public FanDeckFileDownloadRequester DownloadRequester { get; }
    public BridgedMeasurementSetConverter Converter { get; }
    public CapsureDeviceControlSelector ControlSelector { get; }
}
