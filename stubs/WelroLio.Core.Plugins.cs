// The host's stand-in: the CAPSURE applications' device control contracts.
using System;
using WelroLio.Core.Device;

namespace WelroLio.Core.Plugins
{
    /// <summary>Plug-in choice of a device's settings control.</summary>
    public interface IDeviceControlSelectorPlugin
    {
        Type GetSettingsControlType(IDeviceInfo deviceInfo);
    }
}
