// The host's stand-in: the CAPSURE applications' device contracts and measurement conversion.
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

    /// <summary>A device, by its name and id.</summary>
    public class DeviceInfo : IDeviceInfo, IDevice
    {
        public DeviceInfo(string name, string deviceId)
        {
            Name = name;
            DeviceId = deviceId;
        }

        public string Name { get; private set; }

        public string DeviceId { get; private set; }
    }

    /// <summary>Makes one colour of each measurement, with its L, a, b and its index; bridges none.</summary>
    public class DeviceBridgeColorProcessor : IDeviceBridgeColorProcessor
    {
        public Palette ConvertAndBridge(IXRMeasurementSetWrapper measurementSet, IDeviceInfo deviceInfo)
        {
            var palette = new Palette(deviceInfo.Name);
            for (var i = 0; i < measurementSet.Measurements.Count; i++)
            {
                var lab = measurementSet.Measurements[i];
                palette.Colors.Add(new Color("Measurement " + i, lab[0], lab[1], lab[2]) { MeasurementIndex = i });
            }
            return palette;
        }
    }
}
