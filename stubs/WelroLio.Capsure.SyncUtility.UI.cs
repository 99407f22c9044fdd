// The host's stand-in: the Sync Utility's maintenance menu (WPF: compiled, not run here).
using System.Windows.Controls;

namespace WelroLio.Capsure.SyncUtility.UI
{
    /// <summary>The Sync Utility's maintenance menu.</summary>
    public class MaintenanceMenuControl : MenuItem
    {
    }
}
