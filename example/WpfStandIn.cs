using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;

/// <summary>Stands in for WPF's PresentationCore at run time: .NET on this machine has no WPF. The plug-in's
/// app-level models override members typed with WPF's ImageSource and BitmapFrame, and the runtime looks those
/// type names up when it loads the classes; this gives it an assembly that names them. No WPF code runs here.</summary>
internal static class WpfStandIn
{
    [ModuleInitializer]
    internal static void Register()
    {
        AssemblyLoadContext.Default.Resolving += (context, name) =>
        {
            if (name.Name != "PresentationCore")
            {
                return null;
            }
            var assembly = new PersistedAssemblyBuilder(new AssemblyName(name.Name), typeof(object).Assembly);
            var module = assembly.DefineDynamicModule(name.Name);
            module.DefineType("System.Windows.Media.ImageSource", TypeAttributes.Public | TypeAttributes.Abstract).CreateType();
            module.DefineType("System.Windows.Media.Imaging.BitmapFrame", TypeAttributes.Public | TypeAttributes.Abstract).CreateType();
            var image = new MemoryStream();
            assembly.Save(image);
            image.Position = 0;
            return context.LoadFromStream(image);
        };
    }
}
