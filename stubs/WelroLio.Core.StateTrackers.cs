// The host's stand-in: the CAPSURE applications' state trackers.
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ItemObjects;

namespace WelroLio.Core.StateTrackers
{
    /// <summary>Tracks the item tree.</summary>
    public interface IItemStateTracker
    {
        ContainerItem SystemPalettesRootItem { get; }
    }

    /// <summary>Tracks the user's palettes.</summary>
    public interface IPaletteStateTracker
    {
        List<List<Palette>> AllPaletteLists { get; }
    }

    /// <summary>Holds the root of the system palettes.</summary>
    public class ItemStateTracker : IItemStateTracker
    {
        private readonly ContainerItem _systemPalettesRootItem = new ContainerItem("System Palettes");

        public ContainerItem SystemPalettesRootItem
        {
            get { return _systemPalettesRootItem; }
        }
    }

    /// <summary>Holds the user's palette lists.</summary>
    public class PaletteStateTracker : IPaletteStateTracker
    {
        private readonly List<List<Palette>> _allPaletteLists = new List<List<Palette>>();

        public List<List<Palette>> AllPaletteLists
        {
            get { return _allPaletteLists; }
        }
    }
}
