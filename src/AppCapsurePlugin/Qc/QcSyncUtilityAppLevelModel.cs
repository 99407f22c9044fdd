/*
 * Configures the QC sync utility, replacing the base help manual path, registration URL format,
 * suite title, title and splash logo with device-specific values.
 */
using System.Windows.Media;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    [InjectedSingleton]
    public class QcSyncUtilityAppLevelModel : SyncUtilityAppLevelModelBase, IQcSyncUtilityAppLevelModel
    {
        public QcSyncUtilityAppLevelModel(IImageCache imageCache) : base(imageCache)
        {
        }

        /// <summary>
        /// Read by the base constructor before this class's constructor body runs, so it returns a
        /// constant; the {0} placeholder is stored unfilled.
        /// </summary>
        protected override string HelpDocumentRelativePathFormat
        {
            get { return @"User Manual\RM200QC_Sync_Utility_help_{0}.pdf"; }
        }

        protected override string RegistrationUrlFormat { get { return @"http://www.vendor.example/register/rm200qc?serialnbr={0}&lang={1}"; } }

        public override string SuiteTitle { get { return "RM200QC"; } }

        public override string Title { get { return "RM200QC"; } }

        public override ImageSource SplashLogo
        {
            get
            {
                return _imageCache.GetImageFromCallingAssembly(@"CapsureLogoQc.bmp");
            }
        }
    }
}
