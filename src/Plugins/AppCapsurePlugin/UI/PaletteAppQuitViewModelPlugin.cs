/*
 * Supplies the app's quit command and disables it while a device command is running. The
 * constructor subscribes to property changes on the sync process view model. When
 * IsDeviceCommandInProgress changes, the plugin asks WPF to requery command states, which
 * re-evaluates CanQuit. Running the command only forwards a quit request to the tracker.
 */
using System.Windows.Input;
using WelroLio.Core.Config;
using WelroLio.Core.Models;
using WelroLio.Core.UI;
using WelroLio.Capsure.UI;
using WelroLio.UI.Command;

namespace WelroLio.Capsure.Plugin.UI
{
    [InjectedSingleton]
    public class PaletteAppQuitViewModelPlugin : IPaletteAppQuitViewModelPlugin, IAppQuitViewModelPlugin, IAppQuitViewModelPluginBase
    {
        private readonly IAppQuitRequestTracker _appQuitRequestTracker;
        private readonly ISyncProcessViewModel _syncProcessViewModel;
        private readonly IDispatcherWrapper _dispatcherWrapper;

        private ICommand _quitCommand;

        public PaletteAppQuitViewModelPlugin(IAppQuitRequestTracker appQuitRequestTracker, ISyncProcessViewModel syncProcessViewModel, IDispatcherWrapper dispatcherWrapper)
        {
            _appQuitRequestTracker = appQuitRequestTracker;
            _syncProcessViewModel = syncProcessViewModel;
            _dispatcherWrapper = dispatcherWrapper;
            RegisterListeners();
        }

        private void RegisterListeners()
        {
            _syncProcessViewModel.PropertyChanged += OnSyncProcessViewModel_PropertyChanged;
        }
        
        private void OnSyncProcessViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ISyncProcessViewModel.IsDeviceCommandInProgress))
            {
                ForceCommandCanExecuteCheck();
            }
        }

        protected virtual void ForceCommandCanExecuteCheck()
        {
            // InvalidateRequerySuggested makes WPF requery CanExecute on commands, and it is
            // handed to the dispatcher wrapper rather than called directly.
            _dispatcherWrapper.SafeDispatch(CommandManager.InvalidateRequerySuggested);
        }

        /// <summary>
        /// Created on the first read and cached, so every caller binds to the same command
        /// instance.
        /// </summary>
        public ICommand QuitCommand => _quitCommand ?? (_quitCommand = new RelayCommand(Quit, CanQuit));

        private bool CanQuit()
        {
            return !_syncProcessViewModel.IsDeviceCommandInProgress;
        }

        private void Quit()
        {
            _appQuitRequestTracker.RequestQuit();
        }
    }
}
