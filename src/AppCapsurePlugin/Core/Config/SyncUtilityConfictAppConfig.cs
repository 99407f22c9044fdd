using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>Dynamically-provided configuration for palettes, which is a confict app for the sync utility application.</summary>
    public class SyncUtilityConfictAppConfig : ISyncUtilityConfictAppConfig
    {
        /// <returns><see cref="IConfictAppConfig.ConflictingProcessName"/></returns>
        public string ConflictingProcessName
        {
            // Names the palettes application's process, the counterpart of "SyncUtility" in
            // PalettesConfictAppConfig.
            get { return "Capsure"; }
        }

        /// <returns><see cref="IConfictAppConfig.ConfictAppBehavior"/></returns>
        public ConfictAppBehaviors ConfictAppBehavior
        {
            // The sync utility exits rather than resuming when palettes is running.
            get { return ConfictAppBehaviors.WarnThenExit; }
        }
    }
}
