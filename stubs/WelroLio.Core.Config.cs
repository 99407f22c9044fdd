// The host's stand-in: the CAPSURE applications' configuration contracts that the plug-in fulfils.
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WelroLio.Core.Config
{
    /// <summary>Marks a class that the host creates once, with its services, and hands to its callers.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InjectedSingletonAttribute : Attribute
    {
    }

    /// <summary>The app-level configuration data (name, icons, attributes) of an application.</summary>
    public abstract class AppLevelModel
    {
        /// <summary>The keys of <see cref="Attributes"/>.</summary>
        public enum Keys
        {
            AutoUpdateMode,
            IsDevIdSharingEnabled,
            CanDisconnectDevice,
            UINameForTasks,
            HelpDocumentFileRelativePathFormat,
            IsHelpAvailable,
            SupportsMultipleDevices,
            IsNotifyingActivationLogSummaryStatistics,
            ShouldDisplayDialogForDeviceNotFoundWhenExecuting,
            ShouldCacheMeasurementResults,
            IsDeviceStatusVisible,
            SupportsMultipleUserMeasurements,
            RegistrationUrlFormat,
            ActivationMode,
            ActivationProductName,
            ActivationLimit,
            IsSetupOnly,
            SupportsClosedLoopProofing,
            HelpDocumentRelativePath,
            DeviceRegistrationUrl
        }

        private readonly Dictionary<Keys, object> _attributes = new Dictionary<Keys, object>();

        /// <summary>The application's settings, by key.</summary>
        public Dictionary<Keys, object> Attributes
        {
            get { return _attributes; }
        }

        public abstract string Title { get; }

        public abstract string SuiteTitle { get; }

        public abstract BitmapFrame AppIcon { get; }

        public abstract string AppLevelUrlAbbreviation { get; }

        public abstract List<string> GetSupportedDeviceNames(bool useStandardActivationMode);

        public abstract ImageSource SplashLogo { get; }
    }

    /// <summary>The base of the app-level models that plug-ins provide.</summary>
    public abstract class AppLevelModelPluginBase : AppLevelModel
    {
    }

    /// <summary>How an application is activated.</summary>
    public enum ActivationModes
    {
        SerialNumber
    }

    /// <summary>How long an activation lasts.</summary>
    public enum ActivationLimits
    {
        UntilActivationLimitReached
    }

    /// <summary>What a conflicting application does when this one starts.</summary>
    public enum ConfictAppBehaviors
    {
        WarnHideThenResume,
        WarnThenExit
    }

    /// <summary>Plug-in configuration of the application's shut-down.</summary>
    public interface IAppShutdownPlugin
    {
        bool ShouldStoreDevicePalettes { get; }
    }

    /// <summary>Plug-in configuration of the application's start-up.</summary>
    public interface IAppStartupPlugin
    {
        bool ShouldLoadDevicePalettes { get; }

        void LoadAdditionalSystemPalettes();
    }

    /// <summary>Plug-in configuration of how many colours a user palette holds.</summary>
    public interface IMaxPaletteColorsLimitConfig
    {
        int MaxUserPaletteColorLimit { get; }
    }

    /// <summary>Plug-in configuration of the application that may not run beside this one.</summary>
    public interface IConfictAppConfig
    {
        string ConflictingProcessName { get; }

        ConfictAppBehaviors ConfictAppBehavior { get; }
    }

    /// <summary>Calls <see cref="OnDispose"/> on the first <see cref="Dispose"/>.</summary>
    public abstract class DisposableBase : IDisposable
    {
        private bool _isDisposed;

        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;
            OnDispose();
        }

        protected abstract void OnDispose();
    }
}
