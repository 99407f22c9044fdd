/*
 * Exercises each job of the plug-in through a new PluginHost per fact, which wires the plug-in's
 * classes with a device name, a listing of fan deck files and the sample folder beside the test
 * binaries. The helpers build the host, ask its device item builder for a device item and list a
 * container's item names; RuleTests reuses them through a static import. The facts cover model
 * attributes, feed URLs, startup loading, culture, conversion, the measurement target, the device
 * item tree, download flagging, the settings control and the quit command.
 */
using System.Globalization;
using AlraLio.DeviceServices;
using WelroLio.Capsure.SyncWebService;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.ItemObjects;
using WelroLio.UI.Device;
using Xunit;

/// <summary>One test per job, through the plug-in's classes as the example's host creates them.</summary>
public class JobTests
{
    /// <summary>A host for the device, with a listing of the sample fan decks.</summary>
    internal static PluginHost Host(string deviceName, params string[] listing)
    {
        return new PluginHost(deviceName, listing, Path.Combine(AppContext.BaseDirectory, "sample"));
    }

    internal static ContainerItem DeviceItem(PluginHost host)
    {
        // Passing a palette named Device is why the device item's first child is expected to be
        // named Device; when the builder returns null, as for a device other than GoldenEye, the
        // cast gives null too.
        return (ContainerItem)host.DeviceItemBuilder.CreateDeviceItem(new Palette("Device"), host.Device);
    }

    internal static IEnumerable<string> Names(ItemObject container)
    {
        // The cast means an item that is not a ContainerItem throws InvalidCastException instead
        // of failing an assertion.
        return ((ContainerItem)container).Items.Select(item => item.Name);
    }

    [Fact]
    public void PalettesModelGathersItsOwnAndTheCapsureAttributes()
    {
        var model = Host("GoldenEye").PalettesModel;

        // Three keys are checked because the model must merge its own attributes with the ones it
        // takes over; a key from either source that is missing fails the fact.
        Assert.Equal("Color Relations", model.Attributes[AppLevelModel.Keys.UINameForTasks]);
        Assert.Equal(ActivationModes.SerialNumber, model.Attributes[AppLevelModel.Keys.ActivationMode]);
        // The expected false is boxed as object, so the stored value must be a bool false, not
        // just a value that reads as false.
        Assert.Equal(false, model.Attributes[AppLevelModel.Keys.IsDevIdSharingEnabled]);
    }

    [Fact]
    public void SyncUtilityModelGathersItsOwnAndTheCapsureAttributes()
    {
        var model = Host("GoldenEye").SyncUtilityModel;

        // The {0} placeholder stays in the stored format, so the attribute is kept unformatted
        // until a language is filled in.
        Assert.Equal(@"User Manual\CAPSURE Sync Utility Manual_{0}.pdf", model.Attributes[AppLevelModel.Keys.HelpDocumentFileRelativePathFormat]);
        Assert.Equal(false, model.Attributes[AppLevelModel.Keys.CanDisconnectDevice]);
    }

    [Fact]
    public void FeedUrlsComeFromTheSyncOptionsElseTheProductDefaults()
    {
        var host = Host("GoldenEye");
        Assert.Equal(host.SyncOptions.AutoUpdateFeedUrlDesktop, host.FeedProviders[0].AutoUpdateFeedUrl);
        // Until the sync options' feed URL is set, the provider at index 1 has no URL and the one
        // at index 3 falls back to its product default.
        Assert.Null(host.FeedProviders[1].AutoUpdateFeedUrl);
        Assert.EndsWith("CapsureSyncQC_win_appcast.xml", host.FeedProviders[3].AutoUpdateFeedUrl);

        host.SyncOptions.AutoUpdateFeedUrl = "https://feed.example/sync.xml";

        // The URL is set after the host is built, so providers 1 onward must read the option on
        // each access, and the set option takes precedence over the default at index 3.
        Assert.All(host.FeedProviders.Skip(1), provider => Assert.Equal("https://feed.example/sync.xml", provider.AutoUpdateFeedUrl));
    }

    [Fact]
    public void StartupLoadsTheAuthorizedCachedFanDecks()
    {
        var host = Host("GoldenEye", "F1 DAC zeta-brights.xml", "F2 DC alpha-neutrals.xml", "F3 DA classic-whites.xml");

        host.Startup.LoadAdditionalSystemPalettes();

        // Assert.Single also fails if any palette beyond the first entry's is imported, or if one
        // is imported twice.
        Assert.Equal("Zeta Brights", Assert.Single(host.Importer.SystemPalettes).Name);
    }

    [Fact]
    public void CultureConfiguratorSetsTheCapsureResourcesCulture()
    {
        var culture = new CultureInfo("fr-FR");

        Host("GoldenEye").CultureConfigurator.Configure(culture);

        // Resources.Culture is static, so this setting stays in place for later facts in the same
        // test run.
        Assert.Same(culture, WelroLio.Capsure.Properties.Resources.Culture);
    }

    [Fact]
    public void ConverterDropsTheAverageOfOneGoldenEyeSample()
    {
        var host = Host("GoldenEye");
        var ended = false;

        // The end action is checked right after BeginConvert returns, so conversion and its end
        // must run synchronously in this host.
        host.Converter.BeginConvert(new XRMeasurementSetWrapper(new[] { new[] { 62.1, 10.5, -20.3 } }), host.Device, () => ended = true);

        var color = Assert.Single(host.Converter.LastConvertedColors);
        // One sample of (62.1, 10.5, -20.3) yields one colour with those values and index 0; the
        // added average colour that RuleTests shows for two samples is dropped here.
        Assert.Equal((62.1, 10.5, -20.3, 0), (color.L, color.A, color.B, color.MeasurementIndex));
        Assert.True(ended);
    }

    [Fact]
    public void MeasurementsGoIntoAUserPaletteOnlyWhenNoSyncRuns()
    {
        var host = Host("GoldenEye");
        Assert.True(host.MeasurementTargetLogic.CanAddMeasurementsToUserPalette);

        host.Sync.IsSyncInProgress = true;

        // The permission is read on each access, so setting IsSyncInProgress after the host is
        // built turns it off.
        Assert.False(host.MeasurementTargetLogic.CanAddMeasurementsToUserPalette);
    }

    [Fact]
    public void GoldenEyeItemHoldsItsPaletteAndItsFanDecks()
    {
        var host = Host("GoldenEye", "F1 DACO zeta-brights.xml", "F2 DACO alpha-neutrals.xml");

        var deviceItem = DeviceItem(host);

        Assert.Equal("Device Measurements", host.DeviceItemBuilder.GetDeviceItemName(host.Device));
        Assert.Equal(new[] { "Device", "Fan Decks" }, Names(deviceItem));
        // The Fan Decks item is sorted by name, so Alpha Neutrals comes first, while the system
        // palettes root keeps the listing order, with Zeta Brights first.
        Assert.Equal(new[] { "Alpha Neutrals", "Zeta Brights" }, Names(deviceItem.Items[1]));
        Assert.Equal(new[] { "Zeta Brights", "Alpha Neutrals" }, Names(host.Items.SystemPalettesRootItem));
    }

    [Fact]
    public void OtherDevicesGetNoDeviceItem()
    {
        var host = Host("Spectro", "F1 DACO zeta-brights.xml");

        Assert.Null(host.DeviceItemBuilder.GetDeviceItemName(host.Device));
        Assert.Null(DeviceItem(host));
        // Even with a fan deck in the listing, building a device item for another device adds
        // nothing to the system palettes.
        Assert.Empty(host.Items.SystemPalettesRootItem.Items);
    }

    [Fact]
    public void FanDecksOnTheDeviceAreFlaggedForTheLocalCache()
    {
        var host = Host("GoldenEye", "F1 DAO alpha-neutrals.xml");

        host.DownloadRequester.FlagAdditionalFilesToDownload(host.Device.DeviceId);

        // Single fails unless exactly one XRCXML file is recorded for the device, and flagging
        // must set its cache sync flag.
        Assert.True(host.Files.GetDeviceFiles(host.Device.DeviceId, FileTypes.XRCXML).Single().IsSetToSyncToLocalCache);
    }

    [Fact]
    public void OnlyGoldenEyeHasTheSyncSettingsControl()
    {
        var selector = Host("GoldenEye").ControlSelector;

        Assert.Equal(typeof(ISyncSettingsControl), selector.GetSettingsControlType(new DeviceInfo("GoldenEye", "G")));
        // Any device name other than GoldenEye gets no settings control type.
        Assert.Null(selector.GetSettingsControlType(new DeviceInfo("Spectro", "S")));
    }

    [Fact]
    public void QuitCommandRequestsQuitWhileNoDeviceCommandRuns()
    {
        var host = Host("GoldenEye");
        Assert.True(host.QuitViewModel.QuitCommand.CanExecute(null));

        host.QuitViewModel.QuitCommand.Execute(null);
        host.SyncProcess.IsDeviceCommandInProgress = true;

        Assert.True(host.QuitRequests.IsQuitRequested);
        // Quit stays requested after a device command starts, and CanExecute is evaluated on each
        // call, so it turns false once IsDeviceCommandInProgress is set.
        Assert.False(host.QuitViewModel.QuitCommand.CanExecute(null));
    }
}
