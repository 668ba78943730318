using System.Collections.Generic;
using SyneLin.MprlModel.StorageManager;

namespace SyneLin.MprlManager
{
    /// <summary>
    /// The tables of each storage of the library, filled by whoever loads a storage; a manager
    /// created for a storage (<see cref="MprlManager(StorageType)"/>) sees the tables it holds at
    /// the time of each lookup.
    /// </summary>
    public static class MprlStorages
    {
        private static readonly Dictionary<StorageType, List<MprlTable>> storages = new Dictionary<StorageType, List<MprlTable>>();

        /// <summary>The tables of <paramref name="storageType"/>; an empty storage the first time.</summary>
        public static List<MprlTable> Tables(StorageType storageType)
        {
            lock (storages)
            {
                if (!storages.TryGetValue(storageType, out List<MprlTable> tables))
                {
                    tables = new List<MprlTable>();
                    storages.Add(storageType, tables);
                }

                return tables;
            }
        }
    }
}
