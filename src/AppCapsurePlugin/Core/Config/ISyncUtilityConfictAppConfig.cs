using WelroLio.Core.Config;

namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The configuration of the application that conflicts with sync utility.
    /// </summary>
    public interface ISyncUtilityConfictAppConfig : IConfictAppConfig
    {
    }
}
