namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The app-level configuration data for the RM200QC sync utility.
    /// </summary>
    public interface IQcSyncUtilityAppLevelModel
    {
    }
}
