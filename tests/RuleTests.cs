/*
 * Checks the rules beneath the jobs, with the test class itself acting as the image download model
 * and the file merger, so every call the code under test makes on them is recorded in _calls in
 * order. The converter fact and the download requester fact pass this instance directly; the other
 * facts build a host through the helpers of JobTests.
 */
using AlraLio.DeviceServices;
using WelroLio.Capsure.Core.Sync;
using WelroLio.Capsure.Plugin.Core.Device;
using WelroLio.Capsure.Plugin.Core.Sync;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Utility;
using Xunit;
using static JobTests;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : ISyncDeviceImageDownloadModel, IFileInfoMerger
{
    /// <summary>
    /// xUnit makes a new instance of the test class for each fact, so the list starts empty in
    /// every fact; the first fact still clears it between its two conversions.
    /// </summary>
    private readonly List<string> _calls = new List<string>();

    [Fact]
    public void ConverterDownloadsImagesOfGoldenEyeColoursOnlyAndEndsEitherWay()
    {
        var samples = new[] { new[] { 50.0, 1, 2 }, new[] { 52.0, 3, 4 } };
        // DelegateHelperWrapper calls its delegate at once, so the whole conversion finishes
        // before BeginConvert returns.
        var converter = new BridgedMeasurementSetConverter(new DeviceBridgeColorProcessor(), this, new DelegateHelperWrapper());

        converter.BeginConvert(new XRMeasurementSetWrapper(samples), new DeviceInfo("GoldenEye", "G"), () => _calls.Add("end"));

        Assert.Equal(new[] { 0, 0, 0 }, converter.LastConvertedColors.Select(color => color.MeasurementIndex));
        // Samples with L of 50 and 52 give an average colour first, with L (50 + 52) / 2 = 51,
        // then both samples, and all three colours get index 0.
        Assert.Equal(new[] { 51.0, 50, 52 }, converter.LastConvertedColors.Select(color => color.L));
        // The images of all three colours are requested before end is recorded, so the end action
        // runs only after the image download ends.
        Assert.Equal(new[] { "images of 3 colours for G", "end" }, _calls);

        _calls.Clear();
        converter.BeginConvert(new XRMeasurementSetWrapper(samples.Take(1).ToList()), new DeviceInfo("Spectro", "S"), () => _calls.Add("end"));

        Assert.Equal(new[] { 0, 1 }, converter.LastConvertedColors.Select(color => color.MeasurementIndex));
        // A single sample from another device still gives two colours, indexed 0 and 1, and only
        // end is recorded: no images are requested, yet the end action still runs.
        Assert.Equal(new[] { "end" }, _calls);
    }

    [Fact]
    public void FanDeckTreeLeavesOutUncachedUnauthorizedAndUnreadableFilesAndOfflineSystemPalettes()
    {
        var host = Host("GoldenEye", "F1 DAO zeta-brights.xml", "F2 DC alpha-neutrals.xml", "F3 DACO missing.xml", "F4 DAC classic-whites.xml");

        // Of four listed files only the fourth shows up under Fan Decks, and none reaches the
        // system palettes root.
        Assert.Equal(new[] { "Classic Whites" }, Names(DeviceItem(host).Items[1]));
        Assert.Empty(host.Items.SystemPalettesRootItem.Items);
    }

    [Fact]
    public void SyncEventsAddNewFanDecksAndSystemPalettesOnce()
    {
        var host = Host("GoldenEye", "F1 DACO zeta-brights.xml", "F2 DAO alpha-neutrals.xml", "F3 AO classic-whites.xml");
        var userPalette = new Palette("User");
        host.Palettes.AllPaletteLists.Add(new List<Palette> { userPalette });
        var fanDecks = DeviceItem(host).Items[1];

        host.DownloadRequester.FlagAdditionalFilesToDownload(host.Device.DeviceId);
        host.Files.SetFileToDownloadToCache(host.Files.GetSyncAvailableFileByDeviceFileId(host.Device.DeviceId, "F3"));
        // Flagging, marking F3 for the cache and completing the downloads raise the sync events
        // that the tree and palette lists react to.
        host.Files.CompleteDownloads();

        Assert.Equal(new[] { "Alpha Neutrals", "Zeta Brights" }, Names(fanDecks));
        // Each palette appears once even though several downloads complete, so adding must skip
        // palettes already present; new system palettes are appended after the existing ones.
        Assert.Equal(new[] { "Zeta Brights", "Alpha Neutrals", "Classic Whites" }, Names(host.Items.SystemPalettesRootItem));
        Assert.Equal(host.Items.SystemPalettesRootItem.Items.Select(item => ((PaletteItem)item).Palette), host.BridgeLists.SystemPalettes);
        // The user palette appears three times in the expected list, so one retry of it is
        // expected for each of three events.
        Assert.Equal(new[] { userPalette, userPalette, userPalette }, host.BridgeNames.RetriedPalettes);
    }

    [Fact]
    public void DevicePaletteCopiesTheLastExportedPalette()
    {
        var host = Host("GoldenEye");
        var exported = new Palette("Export");
        exported.Colors.Add(new Color("Red", 48, 62, 41));
        host.Exports.LastExportedPalette = exported;

        var devicePalette = DeviceItem(host).FindFirstPaletteItem().Palette;
        exported.Colors[0].MeasurementIndex = 7;
        exported.Colors.Clear();

        // Changing and clearing the exported palette after the device item is built leaves the
        // device palette's colour and its index 0 untouched, so the device palette holds copies of
        // the colours.
        Assert.Equal(0, Assert.Single(devicePalette.Colors).MeasurementIndex);

        host.Exports.LastExportedPalette = null;

        // Clearing LastExportedPalette empties the device palette, so the device palette still
        // follows later changes to that property.
        Assert.Empty(devicePalette.Colors);
    }

    [Fact]
    public void OnlyFanDecksOnTheDeviceNotCachedAndNotYetFlaggedAreFlagged()
    {
        var host = Host("GoldenEye", "F1 DA a.xml", "F2 A b.xml", "F3 DAC c.xml", "F4 D d.xml", "F5 DA e.xml");
        host.Files.SetFileToDownloadToCache(host.Files.GetSyncAvailableFileByDeviceFileId(host.Device.DeviceId, "F5"));

        new FanDeckFileDownloadRequester(host.Files, this).FlagAdditionalFilesToDownload(host.Device.DeviceId);

        // F5 was flagged on the host's file store beforehand, so it is skipped; of the rest only
        // F1 is passed to this merger.
        Assert.Equal(new[] { "F1" }, _calls);
    }

    [Fact]
    public void NcsAndQcModelsTakeTheirHelpAndRegistrationFromTheirOverrides()
    {
        var host = Host("GoldenEye");

        Assert.Equal(@"User Manual\CAPSURE Sync Utility Manual_{0}.pdf", host.NcsSyncUtilityModel.Attributes[AppLevelModel.Keys.HelpDocumentRelativePath]);
        // The registration address keeps both of its placeholders, the serial number and the
        // language, unformatted.
        Assert.Equal("http://www.vendor.example/register/capsure?serialnbr={0}&lang={1}", host.NcsSyncUtilityModel.Attributes[AppLevelModel.Keys.DeviceRegistrationUrl]);
        Assert.Equal(@"User Manual\RM200QC_Sync_Utility_help_{0}.pdf", host.QcSyncUtilityModel.Attributes[AppLevelModel.Keys.HelpDocumentRelativePath]);
        Assert.Equal("http://www.vendor.example/register/rm200qc?serialnbr={0}&lang={1}", host.QcSyncUtilityModel.Attributes[AppLevelModel.Keys.DeviceRegistrationUrl]);
    }

    /// <summary>Records the image downloads that the converter begins, then ends them.</summary>
    public void BeginDownloadImages(string deviceId, IList<Color> colors, Action endAction)
    {
        _calls.Add($"images of {colors.Count} colours for {deviceId}");
        // The end action runs at once, so in the converter fact "end" is recorded right after the
        // image entry.
        endAction();
    }

    /// <summary>Records the files that the requester flags.</summary>
    public void SetFileToDownloadToCache(FileInfoItem fileInfoItem)
    {
        // Only the device file id is recorded; the file itself is not marked, so flags sent here
        // leave the host's file store unchanged.
        _calls.Add(fileInfoItem.DeviceFileId);
    }
}
