// The host's stand-in: the CAPSURE core's file sync contracts and services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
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

    /// <summary>The file state of one device, as its listing gives it. Device files are on the device;
    /// sync-available files are authorized for it; local cached files are in the local cache.</summary>
    public class FileInfoModel : IFileInfoModel, IFileInfoMerger, IDeviceFileLocalCacheModel
    {
        private readonly string _deviceId;
        private readonly List<FileInfoItem> _files = new List<FileInfoItem>();
        private readonly List<FileInfoItem> _authorizedFiles = new List<FileInfoItem>();

        public FileInfoModel(string deviceId)
        {
            _deviceId = deviceId;
        }

        public event Action SyncAvailableFilesUpdated;

        public event Action LocalCachedFilesUpdated;

        public void Add(FileInfoItem file, bool isAuthorized)
        {
            _files.Add(file);
            if (isAuthorized)
            {
                _authorizedFiles.Add(file);
            }
        }

        public IEnumerable<FileInfoItem> GetDeviceFiles(string deviceId, FileTypes fileType)
        {
            return Find(deviceId, _files, file => file.IsOnDevice && file.FileType == fileType);
        }

        public IEnumerable<FileInfoItem> GetSyncAvailableFiles(string deviceId, FileTypes fileType)
        {
            return Find(deviceId, _authorizedFiles, file => file.FileType == fileType);
        }

        public IEnumerable<FileInfoItem> GetLocalCachedFiles(string deviceId, FileTypes fileType)
        {
            return Find(deviceId, _files, file => file.IsInLocalCache && file.FileType == fileType);
        }

        public FileInfoItem GetSyncAvailableFileByDeviceFileId(string deviceId, string deviceFileId)
        {
            return Find(deviceId, _authorizedFiles, file => file.DeviceFileId == deviceFileId).FirstOrDefault();
        }

        public FileInfoItem GetSyncAvailableFileByLocalDataPath(string deviceId, string localDataFilePath)
        {
            return Find(deviceId, _authorizedFiles, file => file.LocalDataFilePath == localDataFilePath).FirstOrDefault();
        }

        public void SetFileToDownloadToCache(FileInfoItem fileInfoItem)
        {
            fileInfoItem.IsSetToSyncToLocalCache = true;
        }

        public IEnumerable<FileInfoItem> LoadAllAuthorizedLocalCacheFiles()
        {
            return _authorizedFiles.Where(file => file.IsInLocalCache).ToList();
        }

        /// <summary>Does what the host's sync does next: downloads the flagged files to the local cache,
        /// then tells that the local cache and the sync-available files changed.</summary>
        public void CompleteDownloads()
        {
            foreach (var file in _files.Where(file => file.IsSetToSyncToLocalCache))
            {
                file.IsInLocalCache = true;
                file.IsSetToSyncToLocalCache = false;
            }
            LocalCachedFilesUpdated?.Invoke();
            SyncAvailableFilesUpdated?.Invoke();
        }

        private IEnumerable<FileInfoItem> Find(string deviceId, List<FileInfoItem> files, Func<FileInfoItem, bool> predicate)
        {
            return deviceId == _deviceId ? files.Where(predicate) : Enumerable.Empty<FileInfoItem>();
        }
    }

    /// <summary>Finds the system palette loaded from a fan deck file, else loads it: a plain XML palette,
    /// <c>&lt;palette name="..."&gt;</c> holding <c>&lt;color name="..." L="..." a="..." b="..."/&gt;</c>.</summary>
    public class SyncPaletteImporter : ISyncPaletteImporter
    {
        private readonly Dictionary<string, Palette> _systemPalettes = new Dictionary<string, Palette>();

        public IEnumerable<Palette> SystemPalettes
        {
            get { return _systemPalettes.Values; }
        }

        /// <returns>The palette, or null when the file can't be read.</returns>
        public Palette FindOrLoadSystemPalette(FileInfoItem fileInfo)
        {
            Palette palette;
            if (!_systemPalettes.TryGetValue(fileInfo.LocalDataFilePath, out palette))
            {
                palette = Load(fileInfo.LocalDataFilePath);
                if (palette != null)
                {
                    _systemPalettes.Add(fileInfo.LocalDataFilePath, palette);
                }
            }
            return palette;
        }

        private static Palette Load(string path)
        {
            try
            {
                var root = XElement.Load(path);
                var palette = new Palette((string)root.Attribute("name"));
                foreach (var color in root.Elements("color"))
                {
                    palette.Colors.Add(new Color((string)color.Attribute("name"), (double)color.Attribute("L"), (double)color.Attribute("a"), (double)color.Attribute("b")));
                }
                return palette;
            }
            catch (Exception e) when (e is IOException || e is XmlException)
            {
                return null;
            }
        }
    }

    /// <summary>The sync's state, set by the caller.</summary>
    public class SyncModel : ISyncModel
    {
        public bool IsSyncInProgress { get; set; }
    }

    /// <summary>No images to fetch here: ends at once.</summary>
    public class SyncDeviceImageDownloadModel : ISyncDeviceImageDownloadModel
    {
        public void BeginDownloadImages(string deviceId, IList<Color> colors, Action endAction)
        {
            endAction();
        }
    }

    /// <summary>Holds the last exported palette, and tells when it is set.</summary>
    public class SyncExportMeasurementsModel : ISyncExportMeasurementsModel
    {
        private Palette _lastExportedPalette;

        public event Action LastExportedPaletteUpdated;

        public Palette LastExportedPalette
        {
            get { return _lastExportedPalette; }
            set
            {
                _lastExportedPalette = value;
                LastExportedPaletteUpdated?.Invoke();
            }
        }
    }
}
