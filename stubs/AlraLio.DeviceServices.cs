// The host's stand-in: the device layer's measurement set.
using System.Collections.Generic;

namespace AlraLio.DeviceServices
{
    /// <summary>The measurements that a device reports, each as L, a, b.</summary>
    public interface IXRMeasurementSetWrapper
    {
        IList<double[]> Measurements { get; }
    }
}
