// The host's stand-in: the CAPSURE sync process view model.
using System.ComponentModel;

namespace WelroLio.Capsure.UI
{
    /// <summary>The state of the sync process that the views show.</summary>
    public interface ISyncProcessViewModel : INotifyPropertyChanged
    {
        bool IsDeviceCommandInProgress { get; }
    }

    /// <summary>The sync process's state, set by the caller. It raises no PropertyChanged: the command requery
    /// that the plug-in starts on it is WPF, which does not run here.</summary>
    public class SyncProcessViewModel : ISyncProcessViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { }
            remove { }
        }

        public bool IsDeviceCommandInProgress { get; set; }
    }
}
