namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The app-level configuration data for the NCS sync utility.
    /// </summary>
    public interface INcsSyncUtilityAppLevelModel
    {
    }
}
