// The host's stand-in: the CAPSURE sync web service's file types.
namespace WelroLio.Capsure.SyncWebService
{
    /// <summary>The kinds of file that a device syncs.</summary>
    public enum FileTypes
    {
        XRCXML
    }
}
