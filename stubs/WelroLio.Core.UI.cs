// The host's stand-in: the CAPSURE applications' user interface contracts and dispatcher.
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace WelroLio.Core.UI
{
    /// <summary>Runs actions on the user interface's thread.</summary>
    public interface IDispatcherWrapper
    {
        void SafeDispatch(Action action);
    }

    /// <summary>Plug-in item of the Tools menu.</summary>
    public interface IToolsMenuItemProvider
    {
        MenuItem MenuItem { get; }
    }

    /// <summary>Plug-in menu item.</summary>
    public interface IPluginMenuItemProvider
    {
        MenuItem MenuItem { get; }
    }

    /// <summary>Plug-in command that quits the application.</summary>
    public interface IAppQuitViewModelPluginBase
    {
        ICommand QuitCommand { get; }
    }

    /// <summary>Plug-in view model of quitting the application.</summary>
    public interface IAppQuitViewModelPlugin : IAppQuitViewModelPluginBase
    {
    }

    /// <summary>Runs each action at once: the caller's thread is the only one here.</summary>
    public class DispatcherWrapper : IDispatcherWrapper
    {
        public void SafeDispatch(Action action)
        {
            action();
        }
    }
}
