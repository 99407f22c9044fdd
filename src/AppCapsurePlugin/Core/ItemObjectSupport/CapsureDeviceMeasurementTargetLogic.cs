using WelroLio.Core.Config;
using WelroLio.Capsure.Core.Sync;
using WelroLio.Core.ItemObjectSupport;

namespace WelroLio.Capsure.Plugin.Core.ItemObjectSupport
{
    /// <summary>Provides capsure logic for deciding whether a device measurement target item
    /// (such as Device Measurements or Connected Device) can be the target of a specific command.</summary>
    [InjectedSingleton]
    public class CapsureDeviceMeasurementTargetLogic : ICapsureDeviceMeasurementTargetLogic
    {
        private readonly ISyncModel _syncModel;

        /// <summary>Creates a new instance.</summary>
        /// <param name="syncModel">Provides access to sync information.</param>
        public CapsureDeviceMeasurementTargetLogic(ISyncModel syncModel)
        {
            _syncModel = syncModel;
        }

        /// <returns><see cref="IDeviceMeasurementTargetLogicPlugin.CanAddMeasurementsToUserPalette"/></returns>
        public bool CanAddMeasurementsToUserPalette
        {
            // Adding measurements is blocked while a sync runs. It is read on each get, so the
            // answer follows the current sync state.
            get { return !_syncModel.IsSyncInProgress; }
        }
    }
}
