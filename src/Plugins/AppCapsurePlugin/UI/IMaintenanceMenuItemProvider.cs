namespace WelroLio.Capsure.Plugin.UI
{
    /// <summary>
    /// Provides the maintenance menu item.
    /// </summary>
    public interface IMaintenanceMenuItemProvider
    {
    }
}
