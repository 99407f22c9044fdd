// The host's stand-in: the CAPSURE core's configuration contracts and sync options.
namespace WelroLio.Capsure.Core.Config
{
    /// <summary>The device sync options, the update feeds among them.</summary>
    public interface IDeviceSyncOptionsModel
    {
        string AutoUpdateFeedUrl { get; }

        string AutoUpdateFeedUrlDesktop { get; }

        string GetAutoUpdateFeedUrl(string defaultUrl);
    }

    /// <summary>Plug-in configuration of the CAPSURE user interface.</summary>
    public interface ICapsureUIConfigurationPlugin
    {
        bool IsHelpAvailable { get; }

        bool UseApplyRevertSettingsWording { get; }
    }
}
