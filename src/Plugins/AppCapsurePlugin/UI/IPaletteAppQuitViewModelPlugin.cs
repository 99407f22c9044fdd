namespace WelroLio.Capsure.Plugin.UI
{
    /// <summary>
    /// The palettes application's quit view model.
    /// </summary>
    public interface IPaletteAppQuitViewModelPlugin
    {
    }
}
