namespace WelroLio.Capsure.Plugin.Core.Sync
{
    /// <summary>
    /// Flags the fan decks of a device to download to the local cache.
    /// </summary>
    public interface IFanDeckFileDownloadRequester
    {
    }
}
