// The host's stand-in: the items of the CAPSURE applications' item tree.
using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.ItemObjects
{
    /// <summary>How a container item previews its palettes.</summary>
    public enum ContainerItemPreviewModes
    {
        MiniPreview
    }

    /// <summary>The kinds of container item.</summary>
    public enum ContainerTypes
    {
        System
    }

    /// <summary>An item of the item tree.</summary>
    public abstract class ItemObject
    {
        public abstract string Name { get; }
    }

    /// <summary>An item that shows a palette.</summary>
    public class PaletteItem : ItemObject
    {
        public PaletteItem(Palette palette)
        {
            Palette = palette;
        }

        public Palette Palette { get; private set; }

        public override string Name
        {
            get { return Palette.Name; }
        }
    }

    /// <summary>An item that holds other items.</summary>
    public class ContainerItem : ItemObject
    {
        private readonly string _name;
        private readonly List<ItemObject> _items = new List<ItemObject>();

        public ContainerItem(string name)
        {
            _name = name;
        }

        public override string Name
        {
            get { return _name; }
        }

        public List<ItemObject> Items
        {
            get { return _items; }
        }

        public void SortItemsByName()
        {
            _items.Sort((x, y) => string.Compare(x.Name, y.Name, StringComparison.CurrentCulture));
        }

        public PaletteItem FindFirstPaletteItem()
        {
            return _items.OfType<PaletteItem>().FirstOrDefault();
        }

        public PaletteItem FindPaletteItemByPalette(Palette palette)
        {
            return _items.OfType<PaletteItem>().FirstOrDefault(item => item.Palette == palette);
        }
    }

    /// <summary>An item of the item tree that stands for a device.</summary>
    public interface IDeviceItem
    {
    }

    /// <summary>The container item of a device: its palette, then what the plug-in adds.</summary>
    public class DeviceContainerItem : ContainerItem, IDeviceItem
    {
        public DeviceContainerItem(string name)
            : base(name)
        {
        }

        public ContainerItemPreviewModes ItemPreviewMode { get; set; }
    }
}
