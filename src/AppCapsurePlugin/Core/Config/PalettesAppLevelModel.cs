/*
 * Configures the palettes application on top of the shared base. Its constructor adds app-level
 * attributes for task naming, the help document path format, multi-device and multi-measurement
 * support, device-not-found dialogs, activation by serial number, and the registration address.
 * The class also overrides the title and the splash logo. Help is reported unavailable both as an
 * attribute and through the IsHelpAvailable property, and the settings wording uses apply/revert
 * terms.
 */
using System.Windows.Media;
using WelroLio.Capsure.Plugin.Properties;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Dialogs;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Provides the app-level configuration data (name, legal names, icons, etc)
    /// for palettes.</summary>
    [InjectedSingleton]
    public class PalettesAppLevelModel : CapsureAppLevelModelBase, IPalettesAppLevelModel
    {
        /// <summary>
        /// The {0} placeholder is filled wherever this format is used; this class only stores it.
        /// </summary>
        private const string HelpDocumentRelativePathFormat = @"User Manual\CAPSURE Palette Manual_{0}.pdf";
        private const string RegistrationUrl = @"http://www.vendor.example/register/CAPSUREPalette";

        /// <summary>Creates a new instance</summary>
        public PalettesAppLevelModel(IImageCache imageCache)
            : base(imageCache)
        {
            // Runs after the base constructor, so these keys are added on top of the three shared
            // defaults already present.
            AddAppLevelAttributes();
        }

        private void AddAppLevelAttributes()
        {
            Attributes.Add(AppLevelModel.Keys.UINameForTasks, Resources.PalettesAppLevelModel_ColorRelationsName);
            Attributes.Add(AppLevelModel.Keys.HelpDocumentFileRelativePathFormat, HelpDocumentRelativePathFormat);
            // Kept false in step with the IsHelpAvailable property below, which also reports no
            // help.
            Attributes.Add(AppLevelModel.Keys.IsHelpAvailable, false);
            Attributes.Add(AppLevelModel.Keys.SupportsMultipleDevices, true);
            Attributes.Add(AppLevelModel.Keys.IsNotifyingActivationLogSummaryStatistics, false);
            Attributes.Add(AppLevelModel.Keys.ShouldDisplayDialogForDeviceNotFoundWhenExecuting, true);
            Attributes.Add(AppLevelModel.Keys.ShouldCacheMeasurementResults, false);
            Attributes.Add(AppLevelModel.Keys.IsDeviceStatusVisible, false);
            Attributes.Add(AppLevelModel.Keys.SupportsMultipleUserMeasurements, true);
            Attributes.Add(AppLevelModel.Keys.RegistrationUrlFormat, RegistrationUrl);
            Attributes.Add(AppLevelModel.Keys.ActivationMode, ActivationModes.SerialNumber);
            Attributes.Add(AppLevelModel.Keys.ActivationProductName, "CAPSURE Palettes 1.0");
            Attributes.Add(AppLevelModel.Keys.ActivationLimit, ActivationLimits.UntilActivationLimitReached);
        }

        /// <returns><see cref="AppLevelModel.Title"/></returns>
        public override string Title
        {
            get { return "CAPSURE Palette"; }
        }

        /// <summary>Always returns false, because there is no help file at this time.</summary>
        public bool IsHelpAvailable
        {
            get { return false; }
        }

        /// <returns><see cref="IPalettesAppLevelModel.UseApplyRevertSettingsWording"/></returns>
        public bool UseApplyRevertSettingsWording
        {
            get { return true; }
        }

        /// <returns><see cref="AppLevelModel.SplashLogo"/></returns>
        public override ImageSource SplashLogo
        {
            // Loaded through the image cache inherited from the base class, by file name only.
            get { return _imageCache.GetImageFromCallingAssembly("SplashLogoCapsure.jpg"); }
        }
    }
}
