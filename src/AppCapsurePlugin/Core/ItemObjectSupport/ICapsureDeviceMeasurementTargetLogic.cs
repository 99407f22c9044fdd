using WelroLio.Core.ItemObjectSupport;

namespace WelroLio.Capsure.Plugin.Core.ItemObjectSupport
{
    /// <summary>
    /// Capsure logic for deciding whether a device measurement target item can be the target of a specific command.
    /// </summary>
    public interface ICapsureDeviceMeasurementTargetLogic : IDeviceMeasurementTargetLogicPlugin
    {
    }
}
