using WelroLio.Core.ItemObjectSupport;

namespace WelroLio.Capsure.Plugin.Core.ItemObjectSupport
{
    /// <summary>
    /// Logic for creating device container items.
    /// </summary>
    public interface IDeviceContainerItemBuilder : ICustomDeviceItemBuilder
    {
    }
}
