// The host's stand-in: the CAPSURE applications' utility services.
using System;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WelroLio.Core.Utility
{
    /// <summary>Reads the images that an assembly carries.</summary>
    public interface IImageCache
    {
        BitmapFrame GetIconFromCallingAssembly(string assemblyName, string fileName);

        ImageSource GetImageFromCallingAssembly(string fileName);
    }

    /// <summary>Calls delegates for the host.</summary>
    public interface IDelegateHelperWrapper
    {
        void Invoke(Action action);
    }
}
