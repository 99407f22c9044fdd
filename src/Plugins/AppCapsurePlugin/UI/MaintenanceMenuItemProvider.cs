/*
 * Supplies a maintenance menu item whose data context is the injected sync process view model. The
 * item is built on the first request and reused after that.
 */
using System.Windows.Controls;
using WelroLio.Core.Config;
using WelroLio.Capsure.UI;
using WelroLio.Core.UI;

namespace WelroLio.Capsure.Plugin.UI
{
    [InjectedSingleton]
    public class MaintenanceMenuItemProvider : IMaintenanceMenuItemProvider, IToolsMenuItemProvider, IPluginMenuItemProvider
    {
        private readonly ISyncProcessViewModel _syncProcessViewModel;
        private MenuItem _maintenanceMenuItem;

        public MaintenanceMenuItemProvider(ISyncProcessViewModel syncProcessViewModel)
        {
            _syncProcessViewModel = syncProcessViewModel;
        }

        /// <summary>
        /// The first read builds the control and stores it in the field, and later reads return
        /// that same instance.
        /// </summary>
        public MenuItem MenuItem => _maintenanceMenuItem ?? GenerateMenuItem();

        private MenuItem GenerateMenuItem()
        {
            _maintenanceMenuItem = new SyncUtility.UI.MaintenanceMenuControl
            {
                DataContext = _syncProcessViewModel
            };

            return _maintenanceMenuItem;
        }
    }
}
