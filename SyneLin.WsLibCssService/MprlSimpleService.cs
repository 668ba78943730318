using SyneLin.MprlModel.StorageManager;

namespace SyneLin.WsLibCssService
{
    /// <summary>The simple library service: the storage of the library it reads from.</summary>
    public static class MprlSimpleService
    {
        /// <summary>The storage the service reads from; the default storage until initialized.</summary>
        public static StorageType DataStorageType { get; private set; } = StorageManager.DefaultStorageType;

        /// <summary>Makes the service read from the storage <paramref name="storageType"/>.</summary>
        public static void InitializeDataStorage(StorageType storageType)
        {
            DataStorageType = storageType;
        }
    }
}
