// The host's stand-in: the CAPSURE applications' bridging services.
using System.Collections.Generic;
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

    /// <summary>The stand-in's colours carry no bridge information: there is none to remove.</summary>
    public class BridgeColorInfoUtility : IBridgeColorInfoUtility
    {
        public void RemoveAllFixedColorInfos(Palette palette)
        {
        }
    }

    /// <summary>Keeps the system palettes that colours may bridge to.</summary>
    public class BridgeToItemListManager : IBridgeToItemListManager
    {
        private readonly List<Palette> _systemPalettes = new List<Palette>();

        public List<Palette> SystemPalettes
        {
            get { return _systemPalettes; }
        }

        public void AddSystemPalette(Palette palette)
        {
            _systemPalettes.Add(palette);
        }
    }

    /// <summary>Records the palettes whose bridge names are to be resolved again; it does no bridging.</summary>
    public class BridgeToItemNameResolver : IBridgeToItemNameResolver
    {
        private readonly List<Palette> _retriedPalettes = new List<Palette>();

        public List<Palette> RetriedPalettes
        {
            get { return _retriedPalettes; }
        }

        public void RetryBridgeToResolution(Palette palette)
        {
            _retriedPalettes.Add(palette);
        }
    }
}
