/*
 * Configures the sync utility application on top of the shared base. It adds attributes that mark
 * it as not setup-only and that give its help path format and its registration URL format. Unlike
 * the palettes model, it reports help as available, uses the ordinary settings wording and has no
 * splash logo, so reading SplashLogo throws.
 */
using System;
using System.Windows.Media;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Provides the app-level configuration data (name, legal names, icons, etc)
    /// for sync utility.</summary>
    [InjectedSingleton]
    public class SyncUtilityAppLevelModel : CapsureAppLevelModelBase, ISyncUtilityAppLevelModel
    {
        private const string HelpDocumentRelativePathFormat = @"User Manual\CAPSURE Sync Utility Manual_{0}.pdf";
        /// <summary>
        /// Has two placeholders, filled in order wherever the format is used; this class only
        /// stores it.
        /// </summary>
        private const string RegistrationUrlFormat = "http://www.vendor.example/register/capsure?serialnbr={0}&lang={1}";

        /// <summary>Creates a new instance</summary>
        public SyncUtilityAppLevelModel(IImageCache imageCache)
            : base(imageCache)
        {
            // Runs after the base constructor, so these three keys join the shared defaults
            // already added there.
            AddAppLevelAttributes();
        }

        private void AddAppLevelAttributes()
        {
            Attributes.Add(AppLevelModel.Keys.IsSetupOnly, false);
            Attributes.Add(AppLevelModel.Keys.HelpDocumentFileRelativePathFormat, HelpDocumentRelativePathFormat);
            Attributes.Add(AppLevelModel.Keys.RegistrationUrlFormat, RegistrationUrlFormat);
        }

        /// <returns><see cref="AppLevelModel.Title"/></returns>
        public override string Title
        {
            get { return "CAPSURE Sync"; }
        }

        /// <returns><see cref="IPalettesAppLevelModel.IsHelpAvailable"/></returns>
        public bool IsHelpAvailable
        {
            get { return true; }
        }

        /// <returns><see cref="IPalettesAppLevelModel.UseApplyRevertSettingsWording"/></returns>
        public bool UseApplyRevertSettingsWording
        {
            get { return false; }
        }

        /// <summary>Should never be called. Flow doesn't allow this call.</summary>
        public override ImageSource SplashLogo
        {
            get { throw new NotImplementedException("No splash screen for sync utility."); }
        }
    }
}
