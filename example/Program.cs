// The start: does the host's part and runs each of the plug-in's jobs on the device and listing given.
using System.Globalization;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using WelroLio.Capsure.Plugin.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ItemObjects;

// Runs the plug-in against one device and its file listing, printing each result to the console. A
// PluginHost is built from the device name, the listing's lines and the listing's directory, and
// every later step reads or drives its members. System palettes are loaded before they are listed,
// and fan deck files are flagged and completed before the tree is printed again. Exits with 2 on
// too few arguments, else 0.
if (args.Length < 2)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <device name> <listing file> [L,a,b ...]");
    return 2;
}
// %logger{1} keeps only the text after the logger name's final dot.
BasicConfigurator.Configure(LogManager.GetRepository(Assembly.GetEntryAssembly()),
    new ConsoleAppender { Layout = new PatternLayout("log %level %logger{1}: %message%newline") });
// Each argument after the first two is one sample of comma-separated numbers, read with the
// invariant culture, so '50.5,2,-3' gives L 50.5, a 2, b -3 on any locale; a value that does not
// parse throws.
var samples = args.Skip(2).Select(sample => sample.Split(',').Select(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray()).ToList();
var host = new PluginHost(args[0], File.ReadAllLines(args[1]), Path.GetDirectoryName(Path.GetFullPath(args[1])));

Console.WriteLine("== App-level models");
PrintModel(host.PalettesModel, host.PalettesModel.IsHelpAvailable, host.PalettesModel.UseApplyRevertSettingsWording);
PrintModel(host.SyncUtilityModel, host.SyncUtilityModel.IsHelpAvailable, host.SyncUtilityModel.UseApplyRevertSettingsWording);
PrintModel(host.NcsSyncUtilityModel, host.NcsSyncUtilityModel.IsHelpAvailable, host.NcsSyncUtilityModel.UseApplyRevertSettingsWording);
PrintModel(host.QcSyncUtilityModel, host.QcSyncUtilityModel.IsHelpAvailable, host.QcSyncUtilityModel.UseApplyRevertSettingsWording);
Console.WriteLine("== Auto-update feeds");
foreach (var provider in host.FeedProviders)
{
    Console.WriteLine($"{provider.GetType().Name}: {provider.AutoUpdateFeedUrl ?? "(none)"}");
}
Console.WriteLine("== Conflicting applications");
Console.WriteLine($"Palettes: {host.PalettesConflict.ConflictingProcessName}, {host.PalettesConflict.ConfictAppBehavior}");
Console.WriteLine($"Sync Utility: {host.SyncUtilityConflict.ConflictingProcessName}, {host.SyncUtilityConflict.ConfictAppBehavior}");

Console.WriteLine("== Start-up");
host.Startup.LoadAdditionalSystemPalettes();
Console.WriteLine($"load device palettes: {host.Startup.ShouldLoadDevicePalettes}; system palettes loaded: {string.Join(", ", host.Importer.SystemPalettes.Select(palette => palette.Name))}");
Console.WriteLine($"== Shut-down: store device palettes: {host.Shutdown.ShouldStoreDevicePalettes}");
Console.WriteLine($"== Colours in a user palette at most: {host.ColorsLimit.MaxUserPaletteColorLimit}");
host.CultureConfigurator.Configure(CultureInfo.CurrentUICulture);
Console.WriteLine($"== Culture: {CultureInfo.CurrentUICulture.DisplayName} given, CAPSURE resources read in {WelroLio.Capsure.Properties.Resources.Culture.DisplayName}");

Console.WriteLine($"== Settings control of {host.Device.Name}: {host.ControlSelector.GetSettingsControlType(host.Device)?.Name ?? "(none)"}");
var deviceItemName = host.DeviceItemBuilder.GetDeviceItemName(host.Device);
Console.WriteLine($"== Device item of {host.Device.Name}: {deviceItemName ?? "(none)"}");
// The palette takes the device item name, or the device name when none is returned; the cast
// yields null for a non-container item, which PrintItem and the colour listing below tolerate.
var deviceItem = host.DeviceItemBuilder.CreateDeviceItem(new Palette(deviceItemName ?? host.Device.Name), host.Device) as ContainerItem;
PrintTree();

Console.WriteLine("== Fan deck downloads");
host.DownloadRequester.FlagAdditionalFilesToDownload(host.Device.DeviceId);
Console.WriteLine("flagged: " + string.Join(", ", host.Files.GetDeviceFiles(host.Device.DeviceId, WelroLio.Capsure.SyncWebService.FileTypes.XRCXML).Where(file => file.IsSetToSyncToLocalCache)));
Console.WriteLine("the host's sync downloads the flagged files");
// Marks each flagged file as cached and clears its flag, then raises the cache and sync-available
// events, so the second tree shows what was handled on those events.
host.Files.CompleteDownloads();
PrintTree();

Console.WriteLine("== Measurement conversion");
// The measurement set puts the samples' average first: samples 50,0,0 and 60,10,-10 give 55,5,-5,
// then each sample; every sample needs at least three values.
host.Converter.BeginConvert(new AlraLio.DeviceServices.XRMeasurementSetWrapper(samples), host.Device, () => Console.WriteLine("conversion ended"));
host.Converter.LastConvertedColors.ToList().ForEach(color => Console.WriteLine("  " + color));
var export = new Palette("Last export");
export.Colors.AddRange(host.Converter.LastConvertedColors);
host.Exports.LastExportedPalette = export;
Console.WriteLine("published as the last exported palette; device palette:");
deviceItem?.FindFirstPaletteItem().Palette.Colors.ForEach(color => Console.WriteLine("  " + color));

Console.WriteLine("== Measurements into a user palette; quit command");
// Tries idle, then busy; the loop leaves both flags busy when the quit command executes below.
foreach (var busy in new[] { false, true })
{
    host.Sync.IsSyncInProgress = busy;
    host.SyncProcess.IsDeviceCommandInProgress = busy;
    Console.WriteLine($"sync and device command {(busy ? "busy" : "idle")}: add measurements {host.MeasurementTargetLogic.CanAddMeasurementsToUserPalette}, quit {host.QuitViewModel.QuitCommand.CanExecute(null)}");
}
host.QuitViewModel.QuitCommand.Execute(null);
Console.WriteLine($"quit command executed: quit requested {host.QuitRequests.IsQuitRequested}");
return 0;

void PrintModel(CapsureAppLevelModelBase model, bool isHelpAvailable, bool useApplyRevertSettingsWording)
{
    Console.WriteLine($"{model.GetType().Name}: '{model.Title}' of '{model.SuiteTitle}', url '{model.AppLevelUrlAbbreviation}', devices {string.Join(", ", model.GetSupportedDeviceNames(true))}");
    Console.WriteLine($"  help {isHelpAvailable}, apply/revert wording {useApplyRevertSettingsWording}, spectral export: colour values {model.CanExportSpectralColorValues}, measurement matches {model.CanExportSpectralMeasurementMatches}");
    foreach (var attribute in model.Attributes)
    {
        Console.WriteLine($"  {attribute.Key} = {attribute.Value}");
    }
}

void PrintTree()
{
    Console.Write("device item: ");
    PrintItem(deviceItem, "");
    PrintItem(host.Items.SystemPalettesRootItem, "");
}

// Recurses into container children, two spaces deeper per level; palette items add their colour
// count and a null item prints '(none)'.
void PrintItem(ItemObject item, string indent)
{
    Console.WriteLine(indent + (item == null ? "(none)" : item is PaletteItem paletteItem ? $"{item.Name}, colours: {paletteItem.Palette.Colors.Count}" : item.Name));
    (item as ContainerItem)?.Items.ForEach(child => PrintItem(child, indent + "  "));
}
