using WelroLio.Core.Device;
using WelroLio.Core.ItemObjects;

namespace WelroLio.Capsure.Plugin.Core.ItemObjectSupport
{
    /// <summary>
    /// A model class that will automatically update DeviceItem instances related to the file sync state.
    /// </summary>
    public interface IDeviceItemUpdateModel
    {
        /// <summary>
        /// Start listening for file sync changes and update the device item and associated fan deck container item.
        /// </summary>
        /// <param name="deviceId">The sync device id.</param>
        /// <param name="devicePaletteItem">The device palette item.</param>
        /// <param name="fanDeckContainerItem">The associated fan deck container item.</param>
        void StartListeningForSyncChanges(string deviceId, PaletteItem devicePaletteItem, ContainerItem fanDeckContainerItem);
    }
}
