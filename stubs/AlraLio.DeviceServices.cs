// The host's stand-in: the device layer's measurement set.
using System.Collections.Generic;
using System.Linq;

namespace AlraLio.DeviceServices
{
    /// <summary>The measurements that a device reports, each as L, a, b.</summary>
    public interface IXRMeasurementSetWrapper
    {
        IList<double[]> Measurements { get; }
    }

    /// <summary>The measurements of one reading: the average of the samples first, then each sample.</summary>
    public class XRMeasurementSetWrapper : IXRMeasurementSetWrapper
    {
        private readonly List<double[]> _measurements = new List<double[]>();

        public XRMeasurementSetWrapper(IList<double[]> samples)
        {
            if (samples.Count > 0)
            {
                _measurements.Add(Enumerable.Range(0, 3).Select(i => samples.Average(sample => sample[i])).ToArray());
            }
            _measurements.AddRange(samples);
        }

        public IList<double[]> Measurements
        {
            get { return _measurements; }
        }
    }
}
