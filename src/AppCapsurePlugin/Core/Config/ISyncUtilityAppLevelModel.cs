namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The app-level configuration data for sync utility.
    /// </summary>
    public interface ISyncUtilityAppLevelModel
    {
    }
}
