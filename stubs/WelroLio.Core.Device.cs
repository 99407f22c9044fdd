// The host's stand-in: the CAPSURE applications' device contracts.
using System;
using System.Collections.Generic;
using AlraLio.DeviceServices;
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.Device
{
    /// <summary>A connected device.</summary>
    public interface IDevice
    {
        string Name { get; }
    }

    /// <summary>What the host knows of a device.</summary>
    public interface IDeviceInfo
    {
        string Name { get; }

        string DeviceId { get; }
    }

    /// <summary>Turns a device's measurements into bridged colours.</summary>
    public interface IDeviceBridgeColorProcessor
    {
        Palette ConvertAndBridge(IXRMeasurementSetWrapper measurementSet, IDeviceInfo deviceInfo);
    }

    /// <summary>Plug-in conversion of a device's measurements.</summary>
    public interface ICustomMeasurementSetConverter
    {
        void BeginConvert(IXRMeasurementSetWrapper measurementSet, IDeviceInfo deviceInfo, Action endAction);

        IList<Color> LastConvertedColors { get; }
    }
}
