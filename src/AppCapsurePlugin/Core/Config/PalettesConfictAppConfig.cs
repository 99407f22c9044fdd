using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided configuration for sync utility, which is a confict app for the palettes application.</summary>
    public class PalettesConfictAppConfig : IPalettesConfictAppConfig
    {
        /// <returns><see cref="IConfictAppConfig.ConflictingProcessName"/></returns>
        public string ConflictingProcessName
        {
            // Names the sync utility's process, the counterpart of "Capsure" in
            // SyncUtilityConfictAppConfig.
            get { return "SyncUtility"; }
        }

        /// <returns><see cref="IConfictAppConfig.ConfictAppBehavior"/></returns>
        public ConfictAppBehaviors ConfictAppBehavior
        {
            // Palettes resumes after the conflict, while the sync utility uses WarnThenExit
            // instead.
            get { return ConfictAppBehaviors.WarnHideThenResume; }
        }
    }
}
