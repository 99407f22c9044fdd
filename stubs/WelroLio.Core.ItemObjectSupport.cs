// The host's stand-in: the CAPSURE applications' item tree services and device item contracts.
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Device;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.StateTrackers;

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

    /// <summary>Creates the plain items of the item tree.</summary>
    public class ItemObjectFactory : IItemObjectFactory
    {
        /// <summary>A device item named after the device, holding an item of its palette.</summary>
        public DeviceContainerItem CreateDeviceContainerItem(Palette palette, IDeviceInfo deviceInfo)
        {
            var deviceItem = new DeviceContainerItem(deviceInfo.Name);
            deviceItem.Items.Add(CreatePaletteItem(palette));
            return deviceItem;
        }

        public ContainerItem CreateContainerItem(string name, ContainerTypes containerType)
        {
            return new ContainerItem(name);
        }

        public PaletteItem CreatePaletteItem(Palette palette)
        {
            return new PaletteItem(palette);
        }
    }

    /// <summary>Adds items to the tree that the item state tracker holds.</summary>
    public class ItemCommandHandlerLogic : IItemCommandHandlerLogic
    {
        private readonly IItemStateTracker _itemStateTracker;
        private readonly IItemObjectFactory _itemObjectFactory;

        public ItemCommandHandlerLogic(IItemStateTracker itemStateTracker, IItemObjectFactory itemObjectFactory)
        {
            _itemStateTracker = itemStateTracker;
            _itemObjectFactory = itemObjectFactory;
        }

        public void AddSystemPaletteItem(Palette palette)
        {
            _itemStateTracker.SystemPalettesRootItem.Items.Add(_itemObjectFactory.CreatePaletteItem(palette));
        }
    }
}
