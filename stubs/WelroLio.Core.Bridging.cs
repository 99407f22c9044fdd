// The host's stand-in: the CAPSURE applications' bridging services.
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.Bridging
{
    /// <summary>Works on the bridge information of colours.</summary>
    public interface IBridgeColorInfoUtility
    {
        void RemoveAllFixedColorInfos(Palette palette);
    }

    /// <summary>Keeps the palettes that colours may bridge to.</summary>
    public interface IBridgeToItemListManager
    {
        void AddSystemPalette(Palette palette);
    }

    /// <summary>Resolves the names of the palettes that colours bridge to.</summary>
    public interface IBridgeToItemNameResolver
    {
        void RetryBridgeToResolution(Palette palette);
    }
}
