// The host's stand-in: the CAPSURE applications' utility services.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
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

    /// <summary>Reads an image that an assembly embeds under its file name, and decodes it (WPF: not run here).</summary>
    public class ImageCache : IImageCache
    {
        public BitmapFrame GetIconFromCallingAssembly(string assemblyName, string fileName)
        {
            return Read(Assembly.Load(assemblyName), fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageSource GetImageFromCallingAssembly(string fileName)
        {
            return Read(Assembly.GetCallingAssembly(), fileName);
        }

        private static BitmapFrame Read(Assembly assembly, string fileName)
        {
            return BitmapFrame.Create(assembly.GetManifestResourceStream(fileName), BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }
    }

    /// <summary>Calls each delegate at once.</summary>
    public class DelegateHelperWrapper : IDelegateHelperWrapper
    {
        public void Invoke(Action action)
        {
            action();
        }
    }
}
