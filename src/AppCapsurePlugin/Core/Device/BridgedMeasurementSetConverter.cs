/*
 * Turns a raw measurement set into bridged colors through the device bridge color processor and
 * records them as the last converted colors. For the one supported device name, it then trims the
 * list, resets each color's measurement index, and hands the colors and the completion action to
 * the image download model. For any other device, it only runs the completion action through the
 * delegate helper.
 */
using System;
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using System.Collections;
using WelroLio.Core.Config;
using WelroLio.Capsure.Core.Sync;
using WelroLio.Core.Device;
using WelroLio.Core.Utility;

namespace WelroLio.Capsure.Plugin.Core.Device
{
    /// <summary>Provides the default data converter for raw XRCLib measurements into bridged palettes.</summary>
    [InjectedSingleton]
    public class BridgedMeasurementSetConverter : IBridgedMeasurementSetConverter
    {
        private readonly IDeviceBridgeColorProcessor _deviceBridgeColorProcessor;
        private readonly ISyncDeviceImageDownloadModel _deviceImageDownloadModel;
        private readonly IDelegateHelperWrapper _delegateHelper;

        public BridgedMeasurementSetConverter(IDeviceBridgeColorProcessor deviceBridgeColorProcessor,
            ISyncDeviceImageDownloadModel deviceImageDownloadModel, IDelegateHelperWrapper delegateHelper)
        {
            _deviceBridgeColorProcessor = deviceBridgeColorProcessor;
            _deviceImageDownloadModel = deviceImageDownloadModel;
            _delegateHelper = delegateHelper;
        }

        /// <returns><see cref="ICustomMeasurementSetConverter.BeginConvert"/></returns>
        public void BeginConvert(AlraLio.DeviceServices.IXRMeasurementSetWrapper measurementSet, IDeviceInfo deviceInfo, Action endAction)
        {
            var palette = _deviceBridgeColorProcessor.ConvertAndBridge(measurementSet, deviceInfo);
            var colors = palette.Colors;
            // Set before the device check, so it holds the converted list for every device. It is
            // the same list object that is trimmed and edited below.
            LastConvertedColors = colors;
            if (deviceInfo.Name != "GoldenEye") { _delegateHelper.Invoke(endAction); return; }
            RemoveAverageColor(colors);
            foreach (var color in colors)
            {
                color.MeasurementIndex = 0;
            }
            // The completion action is passed on here rather than invoked, so on this path the
            // method never calls it directly.
            _deviceImageDownloadModel.BeginDownloadImages(deviceInfo.DeviceId, colors, endAction);
        }

        private static void RemoveAverageColor(IList<Color> colors)
        {
            // Example: a two-color list [first, second] becomes [second]. Lists of one, three or
            // more colors are left as they are.
            if (colors.Count == 2)
            {
                colors.RemoveAt(0);
            }
        }

        /// <returns><see cref="ICustomMeasurementSetConverter.LastConvertedColors"/></returns>
        public IList<Color> LastConvertedColors
        {
            get;
            private set;
        }
    }
}
