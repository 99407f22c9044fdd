namespace WelroLio.Capsure.Plugin.UI.Device
{
    /// <summary>
    /// Selects viewmodels for specific devices or device types.
    /// </summary>
    public interface ICapsureDeviceControlSelector
    {
    }
}
