namespace SyneLin.MprlModel.StorageManager
{
    /// <summary>Where the library's tables are stored.</summary>
    public enum StorageType
    {
        /// <summary>The library shipped inside the application.</summary>
        LocalEmbededResource,

        /// <summary>A library file.</summary>
        File,

        /// <summary>The user's own tables.</summary>
        User,
    }

    /// <summary>The library's storages.</summary>
    public class StorageManager
    {
        /// <summary>The storage the library uses unless told otherwise.</summary>
        public static StorageType DefaultStorageType { get; set; } = StorageType.LocalEmbededResource;
    }
}
