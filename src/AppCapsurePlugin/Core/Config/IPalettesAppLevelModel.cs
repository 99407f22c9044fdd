namespace WelroLio.Capsure.Plugin.Core.Config
{
    /// <summary>
    /// The app-level configuration data for palettes.
    /// </summary>
    public interface IPalettesAppLevelModel
    {
        /// <summary>
        /// Gets whether the help file is available.
        /// </summary>
        bool IsHelpAvailable { get; }

        /// <summary>
        /// Gets whether the settings use the apply/revert wording.
        /// </summary>
        bool UseApplyRevertSettingsWording { get; }
    }
}
