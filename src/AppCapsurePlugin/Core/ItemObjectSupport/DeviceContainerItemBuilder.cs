/*
 * Builds the device tree item only for the one supported device name and returns null for every
 * other device, both for the item's name and for the item itself. The built item holds the device
 * palette and a system container for fan decks. Both are handed to the device item update model,
 * which fills them and keeps them current.
 */
using WelroLio.Capsure.Plugin.Properties;
using WelroLio.Core.Config;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.ItemObjectSupport;
using WelroLio.Core.Device;
using WelroLio.Core.ColorObjects;

namespace WelroLio.Capsure.Plugin.Core.ItemObjectSupport
{
    /// <summary>Provides logic for creating instances of <see cref="DeviceContainerItem"/>.</summary>
    [InjectedSingleton]
    public class DeviceContainerItemBuilder : IDeviceContainerItemBuilder
    {
        private readonly IItemObjectFactory _itemObjectFactory;
        private readonly IDeviceItemUpdateModel _deviceItemUpdateModel;

        /// <summary>Creates a new instance.</summary>
        public DeviceContainerItemBuilder(IItemObjectFactory itemObjectFactory, IDeviceItemUpdateModel deviceItemUpdateModel)
        {
            _itemObjectFactory = itemObjectFactory;
            _deviceItemUpdateModel = deviceItemUpdateModel;
        }

        /// <returns><see cref="ICustomDeviceItemBuilder.GetDeviceItemName"/></returns>
        public string GetDeviceItemName(IDevice device)
        {
            if (device.Name != "GoldenEye") return null;
            return Resources.DeviceContainerItemBuilder_Measurements;
        }

        /// <returns><see cref="ICustomDeviceItemBuilder.CreateDeviceItem"/></returns>
        public IDeviceItem CreateDeviceItem(Palette palette, IDeviceInfo deviceInfo)
        {
            if (deviceInfo.Name != "GoldenEye") return null;
            var deviceItem = _itemObjectFactory.CreateDeviceContainerItem(palette, deviceInfo);
            // The fan-deck container is created empty here and is filled by the update model once
            // listening starts.
            deviceItem.ItemPreviewMode = ContainerItemPreviewModes.MiniPreview;
            var fanDeckContainerItem = _itemObjectFactory.CreateContainerItem(Resources.DeviceContainerItemBuilder_FanDecks, ContainerTypes.System);
            deviceItem.Items.Add(fanDeckContainerItem);
            var devicePaletteItem = deviceItem.FindFirstPaletteItem();
            // The update model is a single shared instance that rebinds to its latest arguments,
            // so only the most recently created device item keeps receiving sync updates.
            _deviceItemUpdateModel.StartListeningForSyncChanges(deviceInfo.DeviceId, devicePaletteItem, fanDeckContainerItem);
            return deviceItem;
        }
    }
}
