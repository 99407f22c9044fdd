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

    /// <summary>The device sync options, as the application's settings give them.</summary>
    public class DeviceSyncOptionsModel : IDeviceSyncOptionsModel
    {
        public string AutoUpdateFeedUrl { get; set; }

        public string AutoUpdateFeedUrlDesktop { get; set; }

        /// <summary>The configured feed, else the product's default.</summary>
        public string GetAutoUpdateFeedUrl(string defaultUrl)
        {
            return string.IsNullOrEmpty(AutoUpdateFeedUrl) ? defaultUrl : AutoUpdateFeedUrl;
        }
    }
}
