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
}
