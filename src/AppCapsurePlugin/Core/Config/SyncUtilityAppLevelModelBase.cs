/*
 * Supplies the shared application-level settings for the sync utility apps. The base constructor
 * records fixed attribute values, taking the help path and registration URL formats from
 * overridable properties. The class also sets the default title, help flags and splash logo, which
 * subclasses may replace.
 */
using System.Windows.Media;
using WelroLio.Capsure.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    public abstract class SyncUtilityAppLevelModelBase : CapsureAppLevelModelBase, ICapsureUIConfigurationPlugin
    {
        protected abstract string RegistrationUrlFormat { get; }
        protected SyncUtilityAppLevelModelBase(IImageCache imageCache) : base(imageCache)
        {
            // Attributes are added during base construction, so overrides of the two format
            // properties run before any subclass constructor body and must not rely on subclass
            // fields.
            AddAppLevelAttributes();
        }
        protected virtual string HelpDocumentRelativePathFormat
        {
            get { return @"User Manual\CAPSURE Sync Utility Manual_{0}.pdf"; }
        }
        private void AddAppLevelAttributes()
        {
            Attributes.Add(Keys.SupportsClosedLoopProofing, false);
            Attributes.Add(Keys.HelpDocumentRelativePath, HelpDocumentRelativePathFormat);
            Attributes.Add(Keys.DeviceRegistrationUrl, RegistrationUrlFormat);
        }

        public override string Title { get { return "CAPSURE Sync"; } }

        public bool IsHelpAvailable { get { return true; } }

        public bool UseApplyRevertSettingsWording { get { return false; } }

        public override ImageSource SplashLogo
        {
            get
            {
                return _imageCache.GetImageFromCallingAssembly(@"SplashLogoCapsure.jpg");
            }
        }
    }
}
