namespace PrideZa.ModelCoordinator.Translations {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>Returns the cached ResourceManager instance used by this class.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("PrideZa.ModelCoordinator.Translations.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Mc_About {
            get {
                return ResourceManager.GetString("Mc_About", resourceCulture);
            }
        }
        
        public static string Mc_About_Copyright_Fmt {
            get {
                return ResourceManager.GetString("Mc_About_Copyright_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_About_DevelopedBy {
            get {
                return ResourceManager.GetString("Mc_About_DevelopedBy", resourceCulture);
            }
        }
        
        public static string Mc_About_TT {
            get {
                return ResourceManager.GetString("Mc_About_TT", resourceCulture);
            }
        }
        
        public static string Mc_About_Update {
            get {
                return ResourceManager.GetString("Mc_About_Update", resourceCulture);
            }
        }
        
        public static string Mc_About_Version {
            get {
                return ResourceManager.GetString("Mc_About_Version", resourceCulture);
            }
        }
        
        public static string Mc_Accept {
            get {
                return ResourceManager.GetString("Mc_Accept", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Add_TT {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Add_TT", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Candidate_Fmt {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Candidate_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Disabled_FreeEndsOff {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Disabled_FreeEndsOff", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Disabled_NoMarker {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Disabled_NoMarker", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Disabled_NoProject {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Disabled_NoProject", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Disabled_ReadOnly {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Disabled_ReadOnly", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_End_End {
            get {
                return ResourceManager.GetString("Mc_AddConnection_End_End", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_End_Start {
            get {
                return ResourceManager.GetString("Mc_AddConnection_End_Start", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Error_Failed {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Error_Failed", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Error_NothingToAdd {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Error_NothingToAdd", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_FreeEnds {
            get {
                return ResourceManager.GetString("Mc_AddConnection_FreeEnds", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_FreeEnds_TT {
            get {
                return ResourceManager.GetString("Mc_AddConnection_FreeEnds_TT", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Remove_ConfirmLoss_Fmt {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Remove_ConfirmLoss_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Remove_Confirm_Fmt {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Remove_Confirm_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Remove_Disabled_NoSelection {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Remove_Disabled_NoSelection", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Remove_Error_Failed {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Remove_Error_Failed", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Remove_Error_NothingToRemove {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Remove_Error_NothingToRemove", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Remove_TT {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Remove_TT", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Remove_Title {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Remove_Title", resourceCulture);
            }
        }
        
        public static string Mc_AddConnection_Title {
            get {
                return ResourceManager.GetString("Mc_AddConnection_Title", resourceCulture);
            }
        }
        
        public static string Mc_Align_AutoAlign {
            get {
                return ResourceManager.GetString("Mc_Align_AutoAlign", resourceCulture);
            }
        }
        
        public static string Mc_Align_AutoAlignment {
            get {
                return ResourceManager.GetString("Mc_Align_AutoAlignment", resourceCulture);
            }
        }
        
        public static string Mc_Align_AxisX_Fmt {
            get {
                return ResourceManager.GetString("Mc_Align_AxisX_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Align_AxisX_Hint {
            get {
                return ResourceManager.GetString("Mc_Align_AxisX_Hint", resourceCulture);
            }
        }
        
        public static string Mc_Align_AxisY_Fmt {
            get {
                return ResourceManager.GetString("Mc_Align_AxisY_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Align_AxisY_Hint {
            get {
                return ResourceManager.GetString("Mc_Align_AxisY_Hint", resourceCulture);
            }
        }
        
        public static string Mc_Align_AxisZ_Fmt {
            get {
                return ResourceManager.GetString("Mc_Align_AxisZ_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Align_AxisZ_Hint {
            get {
                return ResourceManager.GetString("Mc_Align_AxisZ_Hint", resourceCulture);
            }
        }
        
        public static string Mc_Align_Deviation_AdjustedByHand {
            get {
                return ResourceManager.GetString("Mc_Align_Deviation_AdjustedByHand", resourceCulture);
            }
        }
        
        public static string Mc_Align_Deviation_Matches {
            get {
                return ResourceManager.GetString("Mc_Align_Deviation_Matches", resourceCulture);
            }
        }
        
        public static string Mc_Align_Deviation_OffsetBy_Fmt {
            get {
                return ResourceManager.GetString("Mc_Align_Deviation_OffsetBy_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Align_Deviation_Restored {
            get {
                return ResourceManager.GetString("Mc_Align_Deviation_Restored", resourceCulture);
            }
        }
        
        public static string Mc_Align_Deviation_RunAutoAlign {
            get {
                return ResourceManager.GetString("Mc_Align_Deviation_RunAutoAlign", resourceCulture);
            }
        }
        
        public static string Mc_Align_Error_ComputeFailed {
            get {
                return ResourceManager.GetString("Mc_Align_Error_ComputeFailed", resourceCulture);
            }
        }
        
        public static string Mc_Align_Intro {
            get {
                return ResourceManager.GetString("Mc_Align_Intro", resourceCulture);
            }
        }
        
        public static string Mc_Align_ManualAdjustment {
            get {
                return ResourceManager.GetString("Mc_Align_ManualAdjustment", resourceCulture);
            }
        }
        
        public static string Mc_Align_ManualHint {
            get {
                return ResourceManager.GetString("Mc_Align_ManualHint", resourceCulture);
            }
        }
        
        public static string Mc_Align_ModelFixed_Fmt {
            get {
                return ResourceManager.GetString("Mc_Align_ModelFixed_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Align_ModelMoving_Fmt {
            get {
                return ResourceManager.GetString("Mc_Align_ModelMoving_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Align_NotAligned_Message {
            get {
                return ResourceManager.GetString("Mc_Align_NotAligned_Message", resourceCulture);
            }
        }
        
        public static string Mc_Align_NotAligned_Title {
            get {
                return ResourceManager.GetString("Mc_Align_NotAligned_Title", resourceCulture);
            }
        }
        
        public static string Mc_Align_PickHint {
            get {
                return ResourceManager.GetString("Mc_Align_PickHint", resourceCulture);
            }
        }
        
        public static string Mc_Align_PickRotation {
            get {
                return ResourceManager.GetString("Mc_Align_PickRotation", resourceCulture);
            }
        }
        
        public static string Mc_Align_PickTranslation {
            get {
                return ResourceManager.GetString("Mc_Align_PickTranslation", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Rotation_Step1 {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Rotation_Step1", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Rotation_Step2 {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Rotation_Step2", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Rotation_Step3 {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Rotation_Step3", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Tip_CadMember {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Tip_CadMember", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Tip_CadPoint {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Tip_CadPoint", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Tip_FeaMember {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Tip_FeaMember", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Tip_FeaNode {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Tip_FeaNode", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Tip_FeaPivot {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Tip_FeaPivot", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Translation_Step1 {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Translation_Step1", resourceCulture);
            }
        }
        
        public static string Mc_Align_Pick_Translation_Step2 {
            get {
                return ResourceManager.GetString("Mc_Align_Pick_Translation_Step2", resourceCulture);
            }
        }
        
        public static string Mc_Align_Progress_Aligning {
            get {
                return ResourceManager.GetString("Mc_Align_Progress_Aligning", resourceCulture);
            }
        }
        
        public static string Mc_Align_Progress_Checking {
            get {
                return ResourceManager.GetString("Mc_Align_Progress_Checking", resourceCulture);
            }
        }
        
        public static string Mc_Align_Reset {
            get {
                return ResourceManager.GetString("Mc_Align_Reset", resourceCulture);
            }
        }
        
        public static string Mc_Align_Rotation {
            get {
                return ResourceManager.GetString("Mc_Align_Rotation", resourceCulture);
            }
        }
        
        public static string Mc_Align_RotationZ_Fmt {
            get {
                return ResourceManager.GetString("Mc_Align_RotationZ_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Align_RotationZ_Hint {
            get {
                return ResourceManager.GetString("Mc_Align_RotationZ_Hint", resourceCulture);
            }
        }
        
        public static string Mc_Align_SetFromScene {
            get {
                return ResourceManager.GetString("Mc_Align_SetFromScene", resourceCulture);
            }
        }
        
        public static string Mc_Align_Status_AutoAligned {
            get {
                return ResourceManager.GetString("Mc_Align_Status_AutoAligned", resourceCulture);
            }
        }
        
        public static string Mc_Align_Status_ManualOffset {
            get {
                return ResourceManager.GetString("Mc_Align_Status_ManualOffset", resourceCulture);
            }
        }
        
        public static string Mc_Align_Status_NotAligned {
            get {
                return ResourceManager.GetString("Mc_Align_Status_NotAligned", resourceCulture);
            }
        }
        
        public static string Mc_Align_Status_Saved {
            get {
                return ResourceManager.GetString("Mc_Align_Status_Saved", resourceCulture);
            }
        }
        
        public static string Mc_Align_Title {
            get {
                return ResourceManager.GetString("Mc_Align_Title", resourceCulture);
            }
        }
        
        public static string Mc_Align_Translation {
            get {
                return ResourceManager.GetString("Mc_Align_Translation", resourceCulture);
            }
        }
        
        public static string Mc_All {
            get {
                return ResourceManager.GetString("Mc_All", resourceCulture);
            }
        }
        
        public static string Mc_App_Title {
            get {
                return ResourceManager.GetString("Mc_App_Title", resourceCulture);
            }
        }
        
        public static string Mc_Apply {
            get {
                return ResourceManager.GetString("Mc_Apply", resourceCulture);
            }
        }
        
        public static string Mc_Batch_CalculatedConnections_Fmt {
            get {
                return ResourceManager.GetString("Mc_Batch_CalculatedConnections_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Batch_CalculatingConnections_Fmt {
            get {
                return ResourceManager.GetString("Mc_Batch_CalculatingConnections_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Batch_CalculatingShort_Fmt {
            get {
                return ResourceManager.GetString("Mc_Batch_CalculatingShort_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Application {
            get {
                return ResourceManager.GetString("Mc_BimApps_Application", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Connect {
            get {
                return ResourceManager.GetString("Mc_BimApps_Connect", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_ConnectedApps {
            get {
                return ResourceManager.GetString("Mc_BimApps_ConnectedApps", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_ConnectedApps_TT {
            get {
                return ResourceManager.GetString("Mc_BimApps_ConnectedApps_TT", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Connecting_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimApps_Connecting_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Disconnect {
            get {
                return ResourceManager.GetString("Mc_BimApps_Disconnect", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Error_HubNotAnswering {
            get {
                return ResourceManager.GetString("Mc_BimApps_Error_HubNotAnswering", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Error_HubUnreachable {
            get {
                return ResourceManager.GetString("Mc_BimApps_Error_HubUnreachable", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Error_LinkNotConnected {
            get {
                return ResourceManager.GetString("Mc_BimApps_Error_LinkNotConnected", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Error_LinkNotStarted {
            get {
                return ResourceManager.GetString("Mc_BimApps_Error_LinkNotStarted", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Error_LinkProgramNotStarted {
            get {
                return ResourceManager.GetString("Mc_BimApps_Error_LinkProgramNotStarted", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Error_ListNotLoaded {
            get {
                return ResourceManager.GetString("Mc_BimApps_Error_ListNotLoaded", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Error_SeveralInstancesOpen_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimApps_Error_SeveralInstancesOpen_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Import {
            get {
                return ResourceManager.GetString("Mc_BimApps_Import", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_NoRunningApps {
            get {
                return ResourceManager.GetString("Mc_BimApps_NoRunningApps", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Progress_Opening {
            get {
                return ResourceManager.GetString("Mc_BimApps_Progress_Opening", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_SelectForImport {
            get {
                return ResourceManager.GetString("Mc_BimApps_SelectForImport", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_SelectForSync {
            get {
                return ResourceManager.GetString("Mc_BimApps_SelectForSync", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Status {
            get {
                return ResourceManager.GetString("Mc_BimApps_Status", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_StatusBar_ConnectedApps {
            get {
                return ResourceManager.GetString("Mc_BimApps_StatusBar_ConnectedApps", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Status_Connected {
            get {
                return ResourceManager.GetString("Mc_BimApps_Status_Connected", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Status_NotConnected {
            get {
                return ResourceManager.GetString("Mc_BimApps_Status_NotConnected", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Sync {
            get {
                return ResourceManager.GetString("Mc_BimApps_Sync", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_Title {
            get {
                return ResourceManager.GetString("Mc_BimApps_Title", resourceCulture);
            }
        }
        
        public static string Mc_BimApps_WaitingToConnect_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimApps_WaitingToConnect_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimImport_NoCadConnections_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimImport_NoCadConnections_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimImport_NoCadConnections_Title_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimImport_NoCadConnections_Title_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimImport_NothingSelected_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimImport_NothingSelected_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimImport_NothingSelected_Title_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimImport_NothingSelected_Title_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_CrossSectionMaterialMissing {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_CrossSectionMaterialMissing", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_CrossSectionNoMaterial {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_CrossSectionNoMaterial", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_DrawingClosed_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_DrawingClosed_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_DrawingNotActive_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_DrawingNotActive_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_GeometryNotFinite {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_GeometryNotFinite", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_LinkLost {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_LinkLost", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_NoSteelMaterial {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_NoSteelMaterial", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_NotChanged {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_NotChanged", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_PlateMaterialMissing {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_PlateMaterialMissing", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_ProjectChanged_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_ProjectChanged_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_Error_StoredItemsSkipped {
            get {
                return ResourceManager.GetString("Mc_BimPull_Error_StoredItemsSkipped", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_SkippedItem_CoincidentNodes_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_SkippedItem_CoincidentNodes_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_SkippedItem_NoCrossSection_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_SkippedItem_NoCrossSection_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_SkippedItems_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_SkippedItems_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_SkippedItems_More_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_SkippedItems_More_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_SkippedItems_NothingImported_Title_Fmt {
            get {
                return ResourceManager.GetString("Mc_BimPull_SkippedItems_NothingImported_Title_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_BimPull_SkippedItems_Title {
            get {
                return ResourceManager.GetString("Mc_BimPull_SkippedItems_Title", resourceCulture);
            }
        }
        
        public static string Mc_BimSync_NothingReturned {
            get {
                return ResourceManager.GetString("Mc_BimSync_NothingReturned", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_ApplyingChanges_Fmt {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_ApplyingChanges_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_ImportingCadModel {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_ImportingCadModel", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_ImportingFeaModel {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_ImportingFeaModel", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_PreparingSync_Fmt {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_PreparingSync_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_PullingFeaResults {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_PullingFeaResults", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_PullingModel_Fmt {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_PullingModel_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_RemovingCadModel {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_RemovingCadModel", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_RemovingFeaModel {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_RemovingFeaModel", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_SyncingCadModel {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_SyncingCadModel", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_SyncingFeaModel {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_SyncingFeaModel", resourceCulture);
            }
        }
        
        public static string Mc_Bim_Progress_UpgradingModel {
            get {
                return ResourceManager.GetString("Mc_Bim_Progress_UpgradingModel", resourceCulture);
            }
        }
        
        public static string Mc_Busy_SavingProject {
            get {
                return ResourceManager.GetString("Mc_Busy_SavingProject", resourceCulture);
            }
        }
        
        public static string Mc_Calc_ItemMissing_Fmt {
            get {
                return ResourceManager.GetString("Mc_Calc_ItemMissing_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Calc_NotPrepared {
            get {
                return ResourceManager.GetString("Mc_Calc_NotPrepared", resourceCulture);
            }
        }
        
        public static string Mc_Calc_SolverFailed {
            get {
                return ResourceManager.GetString("Mc_Calc_SolverFailed", resourceCulture);
            }
        }
        
        public static string Mc_Calc_Solver_MaxIterations {
            get {
                return ResourceManager.GetString("Mc_Calc_Solver_MaxIterations", resourceCulture);
            }
        }
        
        public static string Mc_Calc_Solver_NotConverged {
            get {
                return ResourceManager.GetString("Mc_Calc_Solver_NotConverged", resourceCulture);
            }
        }
        
        public static string Mc_Calc_Solver_Singularity {
            get {
                return ResourceManager.GetString("Mc_Calc_Solver_Singularity", resourceCulture);
            }
        }
        
        public static string Mc_Calc_Solver_UcritExceeded {
            get {
                return ResourceManager.GetString("Mc_Calc_Solver_UcritExceeded", resourceCulture);
            }
        }
        
        public static string Mc_Calculate {
            get {
                return ResourceManager.GetString("Mc_Calculate", resourceCulture);
            }
        }
        
        public static string Mc_CalculateAll {
            get {
                return ResourceManager.GetString("Mc_CalculateAll", resourceCulture);
            }
        }
        
        public static string Mc_Change {
            get {
                return ResourceManager.GetString("Mc_Change", resourceCulture);
            }
        }
        
        public static string Mc_Change_Banner_BothChanged_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Banner_BothChanged_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Banner_BothChanged_One_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Banner_BothChanged_One_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Banner_Collapsed_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Banner_Collapsed_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Banner_Destructive_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Banner_Destructive_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Banner_Destructive_One_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Banner_Destructive_One_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Bulk_AcknowledgeAll {
            get {
                return ResourceManager.GetString("Mc_Change_Bulk_AcknowledgeAll", resourceCulture);
            }
        }
        
        public static string Mc_Change_Bulk_ExpandDetails {
            get {
                return ResourceManager.GetString("Mc_Change_Bulk_ExpandDetails", resourceCulture);
            }
        }
        
        public static string Mc_Change_Bulk_KeepAllMine {
            get {
                return ResourceManager.GetString("Mc_Change_Bulk_KeepAllMine", resourceCulture);
            }
        }
        
        public static string Mc_Change_Bulk_TakeAllIncoming {
            get {
                return ResourceManager.GetString("Mc_Change_Bulk_TakeAllIncoming", resourceCulture);
            }
        }
        
        public static string Mc_Change_CancelConfirm_Message {
            get {
                return ResourceManager.GetString("Mc_Change_CancelConfirm_Message", resourceCulture);
            }
        }
        
        public static string Mc_Change_CancelConfirm_Title {
            get {
                return ResourceManager.GetString("Mc_Change_CancelConfirm_Title", resourceCulture);
            }
        }
        
        public static string Mc_Change_Category_KeepAll_TT_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Category_KeepAll_TT_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Category_Preselected_TT_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Category_Preselected_TT_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Category_TakeAll_TT_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Category_TakeAll_TT_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Choice_Mine {
            get {
                return ResourceManager.GetString("Mc_Change_Choice_Mine", resourceCulture);
            }
        }
        
        public static string Mc_Change_Bulk_TakePreselected {
            get {
                return ResourceManager.GetString("Mc_Change_Bulk_TakePreselected", resourceCulture);
            }
        }
        
        public static string Mc_Change_Col_LocalModel {
            get {
                return ResourceManager.GetString("Mc_Change_Col_LocalModel", resourceCulture);
            }
        }
        
        public static string Mc_Change_Col_IncomingModel {
            get {
                return ResourceManager.GetString("Mc_Change_Col_IncomingModel", resourceCulture);
            }
        }
        
        public static string Mc_Change_Col_Decision_TT {
            get {
                return ResourceManager.GetString("Mc_Change_Col_Decision_TT", resourceCulture);
            }
        }
        
        public static string Mc_Change_Row_BothChanged_TT {
            get {
                return ResourceManager.GetString("Mc_Change_Row_BothChanged_TT", resourceCulture);
            }
        }
        
        public static string Mc_Change_Col_Decision {
            get {
                return ResourceManager.GetString("Mc_Change_Col_Decision", resourceCulture);
            }
        }
        
        public static string Mc_Change_Col_Object {
            get {
                return ResourceManager.GetString("Mc_Change_Col_Object", resourceCulture);
            }
        }
        
        public static string Mc_Change_Detail_NoBaseline {
            get {
                return ResourceManager.GetString("Mc_Change_Detail_NoBaseline", resourceCulture);
            }
        }
        
        public static string Mc_Change_Detail_WhySuggested_Fmt {
            get {
                return ResourceManager.GetString("Mc_Change_Detail_WhySuggested_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Change_Filter_ConflictsOnly {
            get {
                return ResourceManager.GetString("Mc_Change_Filter_ConflictsOnly", resourceCulture);
            }
        }
        
        public static string Mc_Change_Filter_NoMatch {
            get {
                return ResourceManager.GetString("Mc_Change_Filter_NoMatch", resourceCulture);
            }
        }
        
        public static string Mc_Change_Filter_ObjectType {
            get {
                return ResourceManager.GetString("Mc_Change_Filter_ObjectType", resourceCulture);
            }
        }
    }
}
