/*
 * Supplies the shared app-level settings for the applications built on this plugin. The
 * constructor registers three default attributes. The class also gives a fixed suite title and URL
 * abbreviation, an icon loaded through the injected image cache, a one-entry supported-device
 * list, and a refusal of both spectral exports. Derived models pass the image cache in and reuse
 * the protected field for their own images. They add their own attributes from their constructors,
 * which run only after this base constructor has finished.
 */
using System.Collections.Generic;

using System.Windows.Media.Imaging;
using WelroLio.Core.Config;
using WelroLio.Core.Update;
using WelroLio.Core.Utility;
using WelroLio.UI.Dialogs;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Provides the app-level configuration data (name, legal names, icons, etc)
    /// for the capsure applications.</summary>
    public abstract class CapsureAppLevelModelBase : AppLevelModelPluginBase, ISpectralValuesPermissionProvider
    {
        /// <summary>
        /// Shared with derived classes, which load their splash images through it. It is set once
        /// in the constructor and never replaced.
        /// </summary>
        protected readonly IImageCache _imageCache;

        /// <summary>Creates a new instance</summary>
        protected CapsureAppLevelModelBase(IImageCache imageCache)
        {
            _imageCache = imageCache;
            // Runs inside the base constructor, so these defaults are already in Attributes before
            // any derived constructor adds its own keys.
            AddAppLevelAttributes();
        }

        private void AddAppLevelAttributes()
        {
            Attributes.Add(AppLevelModel.Keys.AutoUpdateMode, UpdateCheckModes.CheckAndNotify);
            Attributes.Add(AppLevelModel.Keys.IsDevIdSharingEnabled, false);
            Attributes.Add(AppLevelModel.Keys.CanDisconnectDevice, false);
        }

        /// <returns><see cref="AppLevelModel.SuiteTitle"/></returns>
        public override string SuiteTitle
        {
            get { return "CAPSURE"; }
        }

        /// <returns><see cref="AppLevelModel.AppIcon"/></returns>
        public override BitmapFrame AppIcon
        {
            get { return _imageCache.GetIconFromCallingAssembly("WelroLio.Capsure.Plugin", "SplashIconCapsure.ico"); }
        }

        /// <returns><see cref="AppLevelModel.AppLevelUrlAbbreviation"/></returns>
        public override string AppLevelUrlAbbreviation
        {
            get { return "capsure"; }
        }

        /// <returns><see cref="AppLevelModel.GetSupportedDeviceNames"/></returns>
        public override List<string> GetSupportedDeviceNames(bool useStandardActivationMode)
        {
            // Builds a new list on each call, holding one device name. The activation-mode flag
            // does not change the result.
            var list = new List<string>();
            list.Add("GoldenEye");
            return list;
        }

        /// <returns><see cref="ISpectralValuesPermissionProvider.CanExportSpectralColorValues"/></returns>
        public bool CanExportSpectralColorValues
        {
            get { return false; }
        }

        /// <returns><see cref="ISpectralValuesPermissionProvider.CanExportSpectralMeasurementMatches"/></returns>
        public bool CanExportSpectralMeasurementMatches
        {
            get { return false; }
        }
    }
}
