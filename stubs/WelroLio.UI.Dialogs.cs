// The host's stand-in: the CAPSURE applications' export dialog contracts.
namespace WelroLio.UI.Dialogs
{
    /// <summary>Says which spectral values the export dialogs may write.</summary>
    public interface ISpectralValuesPermissionProvider
    {
        bool CanExportSpectralColorValues { get; }

        bool CanExportSpectralMeasurementMatches { get; }
    }
}
