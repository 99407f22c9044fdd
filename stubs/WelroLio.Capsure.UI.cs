// The host's stand-in: the CAPSURE sync process view model.
using System.ComponentModel;

namespace WelroLio.Capsure.UI
{
    /// <summary>The state of the sync process that the views show.</summary>
    public interface ISyncProcessViewModel : INotifyPropertyChanged
    {
        bool IsDeviceCommandInProgress { get; }
    }
}
