// The host's stand-in: the CAPSURE applications' quit request.
namespace WelroLio.Core.Models
{
    /// <summary>Takes the requests to quit the application.</summary>
    public interface IAppQuitRequestTracker
    {
        void RequestQuit();
    }

    /// <summary>Records whether quitting was requested.</summary>
    public class AppQuitRequestTracker : IAppQuitRequestTracker
    {
        public bool IsQuitRequested { get; private set; }

        public void RequestQuit()
        {
            IsQuitRequested = true;
        }
    }
}
