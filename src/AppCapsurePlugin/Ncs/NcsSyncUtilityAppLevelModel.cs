/*
 * Configures the NCS sync utility by supplying only a registration URL format, whose placeholders
 * are stored unfilled; title, help path and splash logo are inherited unchanged from the base.
 */
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    [InjectedSingleton]
    public class NcsSyncUtilityAppLevelModel : SyncUtilityAppLevelModelBase, INcsSyncUtilityAppLevelModel
    {
        public NcsSyncUtilityAppLevelModel(IImageCache imageCache) : base(imageCache) {}

        protected override string RegistrationUrlFormat { get { return @"http://www.vendor.example/register/capsure?serialnbr={0}&lang={1}"; } }
    }
}
