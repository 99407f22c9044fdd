// The host's stand-in: the CAPSURE applications' auto-update contracts.
namespace WelroLio.Core.Update
{
    /// <summary>How the application looks for updates.</summary>
    public enum UpdateCheckModes
    {
        CheckAndNotify
    }

    /// <summary>Plug-in configuration of where the application's update feed is.</summary>
    public interface IAutoUpdateUrlProviderPlugin
    {
        string AutoUpdateFeedUrl { get; }
    }
}
