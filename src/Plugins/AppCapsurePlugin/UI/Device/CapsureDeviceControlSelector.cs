using System;
using WelroLio.Capsure.UI;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Plugins;
using WelroLio.UI.Device;

namespace WelroLio.Capsure.Plugin.UI.Device
{
    /// <summary>
    /// Selects viewmodels for specific devices or device types.
    /// </summary>
    [InjectedSingleton]
    public class CapsureDeviceControlSelector : ICapsureDeviceControlSelector, IDeviceControlSelectorPlugin
    {
        /// <summary>
        /// Gets the settings control viewmodel for the specified device.
        /// </summary>
        /// <param name="deviceInfo">The <see cref="IDeviceInfo"/>.</param>
        /// <returns>The settings control viewmodel.</returns>
        public Type GetSettingsControlType(IDeviceInfo deviceInfo)
        {
            // Exact, case-sensitive name match; every other device gets null, meaning no settings
            // control.
            return deviceInfo.Name == "GoldenEye" ? typeof(ISyncSettingsControl) : null;
        }
    }
}
