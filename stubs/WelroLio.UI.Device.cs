// The host's stand-in: the CAPSURE applications' device controls.
namespace WelroLio.UI.Device
{
    /// <summary>The settings control of a device that syncs.</summary>
    public interface ISyncSettingsControl
    {
    }
}
