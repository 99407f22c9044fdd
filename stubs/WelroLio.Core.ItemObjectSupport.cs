// The host's stand-in: the CAPSURE applications' item tree services and device item contracts.
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Device;
using WelroLio.Core.ItemObjects;

namespace WelroLio.Core.ItemObjectSupport
{
    /// <summary>Creates the items of the item tree.</summary>
    public interface IItemObjectFactory
    {
        DeviceContainerItem CreateDeviceContainerItem(Palette palette, IDeviceInfo deviceInfo);

        ContainerItem CreateContainerItem(string name, ContainerTypes containerType);

        PaletteItem CreatePaletteItem(Palette palette);
    }

    /// <summary>Carries out the item tree's commands.</summary>
    public interface IItemCommandHandlerLogic
    {
        void AddSystemPaletteItem(Palette palette);
    }

    /// <summary>Plug-in logic of what a device measurement target allows.</summary>
    public interface IDeviceMeasurementTargetLogicPlugin
    {
        bool CanAddMeasurementsToUserPalette { get; }
    }

    /// <summary>Plug-in building of a device's item.</summary>
    public interface ICustomDeviceItemBuilder
    {
        string GetDeviceItemName(IDevice device);

        IDeviceItem CreateDeviceItem(Palette palette, IDeviceInfo deviceInfo);
    }
}
