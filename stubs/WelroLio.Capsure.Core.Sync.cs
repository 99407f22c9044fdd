// The host's stand-in: the CAPSURE core's file sync contracts.
using System;
using System.Collections.Generic;
using WelroLio.Capsure.SyncWebService;
using WelroLio.Core.ColorObjects;

namespace WelroLio.Capsure.Core.Sync
{
    /// <summary>A file of a device, and where it stands in the sync.</summary>
    public class FileInfoItem
    {
        public string DeviceFileId { get; set; }

        public string LocalDataFilePath { get; set; }

        public FileTypes FileType { get; set; }

        public bool IsOnDevice { get; set; }

        public bool IsInLocalCache { get; set; }

        public bool IsOnline { get; set; }

        public bool IsSetToSyncToLocalCache { get; set; }

        public override string ToString()
        {
            return DeviceFileId;
        }
    }

    /// <summary>The files of each device: on the device, authorized for it, in the local cache.</summary>
    public interface IFileInfoModel
    {
        event Action SyncAvailableFilesUpdated;

        event Action LocalCachedFilesUpdated;

        IEnumerable<FileInfoItem> GetDeviceFiles(string deviceId, FileTypes fileType);

        IEnumerable<FileInfoItem> GetSyncAvailableFiles(string deviceId, FileTypes fileType);

        IEnumerable<FileInfoItem> GetLocalCachedFiles(string deviceId, FileTypes fileType);

        FileInfoItem GetSyncAvailableFileByDeviceFileId(string deviceId, string deviceFileId);

        FileInfoItem GetSyncAvailableFileByLocalDataPath(string deviceId, string localDataFilePath);
    }

    /// <summary>Changes what the sync does with a file.</summary>
    public interface IFileInfoMerger
    {
        void SetFileToDownloadToCache(FileInfoItem fileInfoItem);
    }

    /// <summary>The local cache of device files.</summary>
    public interface IDeviceFileLocalCacheModel
    {
        IEnumerable<FileInfoItem> LoadAllAuthorizedLocalCacheFiles();
    }

    /// <summary>Loads synced files as system palettes.</summary>
    public interface ISyncPaletteImporter
    {
        Palette FindOrLoadSystemPalette(FileInfoItem fileInfo);
    }

    /// <summary>The state of the sync.</summary>
    public interface ISyncModel
    {
        bool IsSyncInProgress { get; }
    }

    /// <summary>Downloads the images of measured colours from the device.</summary>
    public interface ISyncDeviceImageDownloadModel
    {
        void BeginDownloadImages(string deviceId, IList<Color> colors, Action endAction);
    }

    /// <summary>The measurements last exported from the device.</summary>
    public interface ISyncExportMeasurementsModel
    {
        event Action LastExportedPaletteUpdated;

        Palette LastExportedPalette { get; }
    }

    /// <summary>Plug-in choice of more files to download from a device.</summary>
    public interface IAdditionalFileDownloadRequester
    {
        void FlagAdditionalFilesToDownload(string deviceId);
    }
}
