using System;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Static class providing explicit GUIDs for various connection type identifiers
    /// </summary>
    public static class ConnTypeIds
    {
        /// <summary>
        /// The GUID of the DataRootTabGroup
        /// </summary>
        public static readonly Guid DataRootGroupGuid = new Guid("08FE7995-F174-416B-8A3D-AA611CBD3231");

        /// <summary>
        /// The GUID of the DataMemberTabGroup
        /// </summary>
        public static readonly Guid DataMemberGroupGuid = new Guid("7FAC4F95-35C2-4E5C-8BAA-AD226A20955F");

        /// <summary>
        /// The GUID of the DataMemberTabItem
        /// </summary>
        public static readonly Guid DataMemberItemGuid = new Guid("31AE1590-D76C-4FB7-96BE-B9FF07560F8F");

        /// <summary>
        /// The GUID of the DataLoadGroup
        /// </summary>
        public static readonly Guid DataLoadGroupGuid = new Guid("DBE437C5-B179-4FF5-A164-1288E1586B0E");

        /// <summary>
        /// The GUID of the DataLoadItem
        /// </summary>
        public static readonly Guid DataLoadItemGuid = new Guid("3920E087-2D89-4DE5-8EBF-8BCA5AC403B9");

        /// <summary>
        /// The GUID of the DataOperationGroup
        /// </summary>
        public static readonly Guid DataOperationGroupGuid = new Guid("E770572C-C411-41DB-BB32-0FE81378D468");

        /// <summary>
        /// The GUID of the DataTemplateGroup
        /// </summary>
        public static readonly Guid DataOperationTemplateGroupGuid = new Guid("2161EE83-B4FF-440F-8B10-1736AAE91ACF");

        /// <summary>
        /// The GUID of the DataOperationSubGroup
        /// </summary>
        public static readonly Guid DataOperationSubGroupGuid = new Guid("7E9D06FF-8C81-4664-B987-C93DD0EFAA4A");

        /// <summary>
        /// The GUID of the DataOperationItem
        /// </summary>
        public static readonly Guid DataOperationItemGuid = new Guid("83B215C8-83D2-4B9E-9BEC-2078B6B4033B");

        /// <summary>
        /// The GUID of the DataDissipativeGroup
        /// </summary>
        public static readonly Guid DataDissipativeGroupGuid = new Guid("7A90DDE1-ED2F-4F74-BC64-121FA9AD6CA9");

        /// <summary>
        /// The GUID of the DataDissipativeItem
        /// </summary>
        public static readonly Guid DataDissipativeItemGuid = new Guid("8B443CF7-410E-44DE-80CE-F0F30917AE7E");

        /// <summary>
        /// The GUID of the DataTemperatureGroup
        /// </summary>
        public static readonly Guid DataTemperatureGroupGuid = new Guid("39A79DF9-00E0-4CE4-AA41-483FDE393828");

        /// <summary>
        /// The GUID of the DataTemperatureItem
        /// </summary>
        public static readonly Guid DataTemperatureItemGuid = new Guid("3BF16FB3-5027-4614-806A-2C67C33FA7E4");

        /// <summary>
        /// The GUID of the CheckTabRootGroup
        /// </summary>
        public static readonly Guid CheckTabRootGroupGuid = new Guid("0F823CF9-CF14-4B63-AD4B-6AE895519552");

        /// <summary>
        /// The GUID of the CheckTabLoadGroup
        /// </summary>
        public static readonly Guid CheckTabLoadGroupGuid = new Guid("39CBDD3D-836F-4327-BA12-A882C94FC5E5");

        /// <summary>
        /// The GUID of the CheckTabLoadItem
        /// </summary>
        public static readonly Guid CheckTabLoadItemGuid = new Guid("A5A2A444-C2CB-41FE-8625-B65B12AC2BB6");
    }
}
