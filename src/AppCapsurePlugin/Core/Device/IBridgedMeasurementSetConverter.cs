using WelroLio.Core.Device;

namespace WelroLio.Capsure.Plugin.Core.Device
{
    /// <summary>
    /// The default data converter for raw measurements into bridged palettes.
    /// </summary>
    public interface IBridgedMeasurementSetConverter : ICustomMeasurementSetConverter
    {
    }
}
