namespace PrideZa.ModelCoordinator.Translations {
    public partial class Resources {

        public static string Mc_Css_Error_TypeNotChangeable {
            get {
                return ResourceManager.GetString("Mc_Css_Error_TypeNotChangeable", resourceCulture);
            }
        }
        
        public static string Mc_Css_Prompt_AddMaterial_Fmt {
            get {
                return ResourceManager.GetString("Mc_Css_Prompt_AddMaterial_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Css_Prompt_AddMaterial_Title {
            get {
                return ResourceManager.GetString("Mc_Css_Prompt_AddMaterial_Title", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_AnchorGrid {
            get {
                return ResourceManager.GetString("Mc_DataArea_AnchorGrid", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_BoltGrid {
            get {
                return ResourceManager.GetString("Mc_DataArea_BoltGrid", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_Member {
            get {
                return ResourceManager.GetString("Mc_DataArea_Member", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_Member1dCad {
            get {
                return ResourceManager.GetString("Mc_DataArea_Member1dCad", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_Member1dFea {
            get {
                return ResourceManager.GetString("Mc_DataArea_Member1dFea", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_Node {
            get {
                return ResourceManager.GetString("Mc_DataArea_Node", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_PinGrid {
            get {
                return ResourceManager.GetString("Mc_DataArea_PinGrid", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_Plate {
            get {
                return ResourceManager.GetString("Mc_DataArea_Plate", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_RemoveFromSelection {
            get {
                return ResourceManager.GetString("Mc_DataArea_RemoveFromSelection", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_SelectOnly_Fmt {
            get {
                return ResourceManager.GetString("Mc_DataArea_SelectOnly_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_SolidBlock {
            get {
                return ResourceManager.GetString("Mc_DataArea_SolidBlock", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_Weld {
            get {
                return ResourceManager.GetString("Mc_DataArea_Weld", resourceCulture);
            }
        }
        
        public static string Mc_DataArea_WorkPlane {
            get {
                return ResourceManager.GetString("Mc_DataArea_WorkPlane", resourceCulture);
            }
        }
        
        public static string Mc_Decline {
            get {
                return ResourceManager.GetString("Mc_Decline", resourceCulture);
            }
        }
        
        public static string Mc_Delete {
            get {
                return ResourceManager.GetString("Mc_Delete", resourceCulture);
            }
        }
        
        public static string Mc_Description {
            get {
                return ResourceManager.GetString("Mc_Description", resourceCulture);
            }
        }
        
        public static string Mc_Dismiss {
            get {
                return ResourceManager.GetString("Mc_Dismiss", resourceCulture);
            }
        }
        
        public static string Mc_Dlg_DeleteOpenProject_Message {
            get {
                return ResourceManager.GetString("Mc_Dlg_DeleteOpenProject_Message", resourceCulture);
            }
        }
        
        public static string Mc_Dlg_DeleteProject_Confirm_Fmt {
            get {
                return ResourceManager.GetString("Mc_Dlg_DeleteProject_Confirm_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Dlg_DeleteProject_Title {
            get {
                return ResourceManager.GetString("Mc_Dlg_DeleteProject_Title", resourceCulture);
            }
        }
        
        public static string Mc_Dlg_InvitationAccepted_Fmt {
            get {
                return ResourceManager.GetString("Mc_Dlg_InvitationAccepted_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Dlg_InvitationAccepted_Title {
            get {
                return ResourceManager.GetString("Mc_Dlg_InvitationAccepted_Title", resourceCulture);
            }
        }
        
        public static string Mc_Dlg_UnsavedChanges_Message {
            get {
                return ResourceManager.GetString("Mc_Dlg_UnsavedChanges_Message", resourceCulture);
            }
        }
        
        public static string Mc_Dlg_UnsavedChanges_Title {
            get {
                return ResourceManager.GetString("Mc_Dlg_UnsavedChanges_Title", resourceCulture);
            }
        }
        
        public static string Mc_Done {
            get {
                return ResourceManager.GetString("Mc_Done", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_CloseEditor_Message {
            get {
                return ResourceManager.GetString("Mc_EditConn_CloseEditor_Message", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_CloseEditor_NotClosed {
            get {
                return ResourceManager.GetString("Mc_EditConn_CloseEditor_NotClosed", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_CloseEditor_NotSaved {
            get {
                return ResourceManager.GetString("Mc_EditConn_CloseEditor_NotSaved", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_CloseEditor_Title {
            get {
                return ResourceManager.GetString("Mc_EditConn_CloseEditor_Title", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Error_EditorNotOpened {
            get {
                return ResourceManager.GetString("Mc_EditConn_Error_EditorNotOpened", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Error_EditorNotResponding {
            get {
                return ResourceManager.GetString("Mc_EditConn_Error_EditorNotResponding", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Error_LockLost {
            get {
                return ResourceManager.GetString("Mc_EditConn_Error_LockLost", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Error_LockedBy_Fmt {
            get {
                return ResourceManager.GetString("Mc_EditConn_Error_LockedBy_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Error_NotChanged {
            get {
                return ResourceManager.GetString("Mc_EditConn_Error_NotChanged", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Error_NotConvertible {
            get {
                return ResourceManager.GetString("Mc_EditConn_Error_NotConvertible", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Error_SaveFailed {
            get {
                return ResourceManager.GetString("Mc_EditConn_Error_SaveFailed", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Progress_RestoringResults {
            get {
                return ResourceManager.GetString("Mc_EditConn_Progress_RestoringResults", resourceCulture);
            }
        }
        
        public static string Mc_EditConn_Progress_SavingResults {
            get {
                return ResourceManager.GetString("Mc_EditConn_Progress_SavingResults", resourceCulture);
            }
        }
        
        public static string Mc_Editor_Bold_TT {
            get {
                return ResourceManager.GetString("Mc_Editor_Bold_TT", resourceCulture);
            }
        }
        
        public static string Mc_Editor_Italic_TT {
            get {
                return ResourceManager.GetString("Mc_Editor_Italic_TT", resourceCulture);
            }
        }
        
        public static string Mc_Entities_CancelAll {
            get {
                return ResourceManager.GetString("Mc_Entities_CancelAll", resourceCulture);
            }
        }
        
        public static string Mc_Entities_CancelCalculation_TT {
            get {
                return ResourceManager.GetString("Mc_Entities_CancelCalculation_TT", resourceCulture);
            }
        }
        
        public static string Mc_Entities_CountBadge_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entities_CountBadge_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entities_Overall {
            get {
                return ResourceManager.GetString("Mc_Entities_Overall", resourceCulture);
            }
        }
        
        public static string Mc_Entities_Overall_TT {
            get {
                return ResourceManager.GetString("Mc_Entities_Overall_TT", resourceCulture);
            }
        }
        
        public static string Mc_Entities_SelectAllShown {
            get {
                return ResourceManager.GetString("Mc_Entities_SelectAllShown", resourceCulture);
            }
        }
        
        public static string Mc_Entities_Show {
            get {
                return ResourceManager.GetString("Mc_Entities_Show", resourceCulture);
            }
        }
        
        public static string Mc_Entities_SortByName_TT {
            get {
                return ResourceManager.GetString("Mc_Entities_SortByName_TT", resourceCulture);
            }
        }
        
        public static string Mc_Entities_SortByUtilization_TT {
            get {
                return ResourceManager.GetString("Mc_Entities_SortByUtilization_TT", resourceCulture);
            }
        }
        
        public static string Mc_Entities_WhichUtilization_TT {
            get {
                return ResourceManager.GetString("Mc_Entities_WhichUtilization_TT", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Anchors_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Anchors_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Block_Sides_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Block_Sides_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Bolts_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Bolts_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_CalculatingTooltip_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_CalculatingTooltip_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_CssSuffix_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_CssSuffix_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_LockedBy_TT_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_LockedBy_TT_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_MaterialSuffix_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_MaterialSuffix_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Member2D_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Member2D_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_MemberPrefix {
            get {
                return ResourceManager.GetString("Mc_Entity_MemberPrefix", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Node_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Node_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Pin_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Pin_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Plate_Thickness_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Plate_Thickness_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Entity_Weld_Throat_Fmt {
            get {
                return ResourceManager.GetString("Mc_Entity_Weld_Throat_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Error_DeleteFailed_AccessDenied {
            get {
                return ResourceManager.GetString("Mc_Error_DeleteFailed_AccessDenied", resourceCulture);
            }
        }
        
        public static string Mc_Error_DeleteFailed_Message {
            get {
                return ResourceManager.GetString("Mc_Error_DeleteFailed_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_DeleteFailed_Title {
            get {
                return ResourceManager.GetString("Mc_Error_DeleteFailed_Title", resourceCulture);
            }
        }
        
        public static string Mc_Error_DeleteFailed_Unexpected {
            get {
                return ResourceManager.GetString("Mc_Error_DeleteFailed_Unexpected", resourceCulture);
            }
        }
        
        public static string Mc_Error_Details_Fmt {
            get {
                return ResourceManager.GetString("Mc_Error_Details_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportConnectionToIfc_Message {
            get {
                return ResourceManager.GetString("Mc_Error_ExportConnectionToIfc_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportConnectionsToFolder_Message {
            get {
                return ResourceManager.GetString("Mc_Error_ExportConnectionsToFolder_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportConnectionsToIfcFolder_Message {
            get {
                return ResourceManager.GetString("Mc_Error_ExportConnectionsToIfcFolder_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportConnections_Message {
            get {
                return ResourceManager.GetString("Mc_Error_ExportConnections_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportFailed_Title {
            get {
                return ResourceManager.GetString("Mc_Error_ExportFailed_Title", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportGeometricModelToIom_Message {
            get {
                return ResourceManager.GetString("Mc_Error_ExportGeometricModelToIom_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportGeometricModelToIom_MissingDesignCode {
            get {
                return ResourceManager.GetString("Mc_Error_ExportGeometricModelToIom_MissingDesignCode", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportGeometricModelToIom_UnsupportedEntities_Fmt {
            get {
                return ResourceManager.GetString("Mc_Error_ExportGeometricModelToIom_UnsupportedEntities_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Error_ExportModelToIfc_Message {
            get {
                return ResourceManager.GetString("Mc_Error_ExportModelToIfc_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_NewProjectFailed_Unexpected {
            get {
                return ResourceManager.GetString("Mc_Error_NewProjectFailed_Unexpected", resourceCulture);
            }
        }
        
        public static string Mc_Error_OpenFailed_Message {
            get {
                return ResourceManager.GetString("Mc_Error_OpenFailed_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_OpenFailed_Title {
            get {
                return ResourceManager.GetString("Mc_Error_OpenFailed_Title", resourceCulture);
            }
        }
        
        public static string Mc_Error_OpenInViewerFailed_Title {
            get {
                return ResourceManager.GetString("Mc_Error_OpenInViewerFailed_Title", resourceCulture);
            }
        }
        
        public static string Mc_Error_OpenInViewer_Message {
            get {
                return ResourceManager.GetString("Mc_Error_OpenInViewer_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_OpenSharedFailed_Message {
            get {
                return ResourceManager.GetString("Mc_Error_OpenSharedFailed_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_OpenSharedFailed_Unexpected {
            get {
                return ResourceManager.GetString("Mc_Error_OpenSharedFailed_Unexpected", resourceCulture);
            }
        }
        
        public static string Mc_Error_CreateFailed_FolderAccessDenied {
            get {
                return ResourceManager.GetString("Mc_Error_CreateFailed_FolderAccessDenied", resourceCulture);
            }
        }
        
        public static string Mc_Error_CreateFailed_FolderIsAFile {
            get {
                return ResourceManager.GetString("Mc_Error_CreateFailed_FolderIsAFile", resourceCulture);
            }
        }
        
        public static string Mc_Error_CreateFailed_FolderNotCreated {
            get {
                return ResourceManager.GetString("Mc_Error_CreateFailed_FolderNotCreated", resourceCulture);
            }
        }
        
        public static string Mc_Error_CreateFailed_Message {
            get {
                return ResourceManager.GetString("Mc_Error_CreateFailed_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_CreateFailed_NotSaved_Message {
            get {
                return ResourceManager.GetString("Mc_Error_CreateFailed_NotSaved_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_CreateFailed_Title {
            get {
                return ResourceManager.GetString("Mc_Error_CreateFailed_Title", resourceCulture);
            }
        }
        
        public static string Mc_Error_SaveFailed_FileNotReplaced {
            get {
                return ResourceManager.GetString("Mc_Error_SaveFailed_FileNotReplaced", resourceCulture);
            }
        }
        
        public static string Mc_Error_SaveFailed_AccessDenied {
            get {
                return ResourceManager.GetString("Mc_Error_SaveFailed_AccessDenied", resourceCulture);
            }
        }
        
        public static string Mc_Error_SaveFailed_DiskFull {
            get {
                return ResourceManager.GetString("Mc_Error_SaveFailed_DiskFull", resourceCulture);
            }
        }
        
        public static string Mc_Error_SaveFailed_Message {
            get {
                return ResourceManager.GetString("Mc_Error_SaveFailed_Message", resourceCulture);
            }
        }
        
        public static string Mc_Error_SaveFailed_Title {
            get {
                return ResourceManager.GetString("Mc_Error_SaveFailed_Title", resourceCulture);
            }
        }
        
        public static string Mc_Error_SaveFailed_Unexpected {
            get {
                return ResourceManager.GetString("Mc_Error_SaveFailed_Unexpected", resourceCulture);
            }
        }
        
        public static string Mc_Etalon_SaveTitle {
            get {
                return ResourceManager.GetString("Mc_Etalon_SaveTitle", resourceCulture);
            }
        }
        
        public static string Mc_Export {
            get {
                return ResourceManager.GetString("Mc_Export", resourceCulture);
            }
        }
        
        public static string Mc_Export_MultipleFiles {
            get {
                return ResourceManager.GetString("Mc_Export_MultipleFiles", resourceCulture);
            }
        }
        
        public static string Mc_Export_OneFile {
            get {
                return ResourceManager.GetString("Mc_Export_OneFile", resourceCulture);
            }
        }
        
        public static string Mc_Export_PdfFilter {
            get {
                return ResourceManager.GetString("Mc_Export_PdfFilter", resourceCulture);
            }
        }
        
        public static string Mc_Export_SelectFolder_Prompt {
            get {
                return ResourceManager.GetString("Mc_Export_SelectFolder_Prompt", resourceCulture);
            }
        }
        
        public static string Mc_Export_ToIfc {
            get {
                return ResourceManager.GetString("Mc_Export_ToIfc", resourceCulture);
            }
        }
        
        public static string Mc_Export_WordFilter {
            get {
                return ResourceManager.GetString("Mc_Export_WordFilter", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Cancel_Edit {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Cancel_Edit", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Cancel_Map {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Cancel_Map", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Change_Extend {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Change_Extend", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Change_Merge {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Change_Merge", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Change_Split {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Change_Split", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Column_Change {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Column_Change", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Column_Connections {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Column_Connections", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Column_Lost {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Column_Lost", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Column_Node {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Column_Node", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Error {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Error", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Hint {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Hint", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_KeepAndTurnOff {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_KeepAndTurnOff", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Lost_DesignEdits {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Lost_DesignEdits", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Lost_Settings {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Lost_Settings", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Lost_UserMerge {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Lost_UserMerge", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Merge {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Merge", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Message {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Message", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Progress_Title {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Progress_Title", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Silent_Fmt {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Silent_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_FeaAutoMerge_Title {
            get {
                return ResourceManager.GetString("Mc_FeaAutoMerge_Title", resourceCulture);
            }
        }
        
        public static string Mc_File_Filter_IdeaCon {
            get {
                return ResourceManager.GetString("Mc_File_Filter_IdeaCon", resourceCulture);
            }
        }
        
        public static string Mc_File_Filter_IdeaMc {
            get {
                return ResourceManager.GetString("Mc_File_Filter_IdeaMc", resourceCulture);
            }
        }
        
        public static string Mc_File_Filter_Ifc {
            get {
                return ResourceManager.GetString("Mc_File_Filter_Ifc", resourceCulture);
            }
        }
        
        public static string Mc_File_Filter_Iom {
            get {
                return ResourceManager.GetString("Mc_File_Filter_Iom", resourceCulture);
            }
        }
        
        public static string Mc_File_Filter_Json {
            get {
                return ResourceManager.GetString("Mc_File_Filter_Json", resourceCulture);
            }
        }
        
        public static string Mc_Home_CompanyLicense_Fmt {
            get {
                return ResourceManager.GetString("Mc_Home_CompanyLicense_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Home_MyProjects {
            get {
                return ResourceManager.GetString("Mc_Home_MyProjects", resourceCulture);
            }
        }
        
        public static string Mc_Home_NewProject {
            get {
                return ResourceManager.GetString("Mc_Home_NewProject", resourceCulture);
            }
        }
        
        public static string Mc_Home_NewProject_Sub {
            get {
                return ResourceManager.GetString("Mc_Home_NewProject_Sub", resourceCulture);
            }
        }
        
        public static string Mc_Home_Open_Sub {
            get {
                return ResourceManager.GetString("Mc_Home_Open_Sub", resourceCulture);
            }
        }
        
        public static string Mc_Home_SaveAs {
            get {
                return ResourceManager.GetString("Mc_Home_SaveAs", resourceCulture);
            }
        }
        
        public static string Mc_Home_SaveAs_Sub {
            get {
                return ResourceManager.GetString("Mc_Home_SaveAs_Sub", resourceCulture);
            }
        }
        
        public static string Mc_Home_Save_Sub {
            get {
                return ResourceManager.GetString("Mc_Home_Save_Sub", resourceCulture);
            }
        }
        
        public static string Mc_Home_SharedWithMe {
            get {
                return ResourceManager.GetString("Mc_Home_SharedWithMe", resourceCulture);
            }
        }
        
        public static string Mc_Import_Cad_OpenFileTitle {
            get {
                return ResourceManager.GetString("Mc_Import_Cad_OpenFileTitle", resourceCulture);
            }
        }
        
        public static string Mc_Import_Cad_Title {
            get {
                return ResourceManager.GetString("Mc_Import_Cad_Title", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_CrossSectionMaterialMissing {
            get {
                return ResourceManager.GetString("Mc_Import_Error_CrossSectionMaterialMissing", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_CrossSectionNoMaterial {
            get {
                return ResourceManager.GetString("Mc_Import_Error_CrossSectionNoMaterial", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_FeaOnlyDeriveFailed {
            get {
                return ResourceManager.GetString("Mc_Import_Error_FeaOnlyDeriveFailed", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_GeometryNotFinite {
            get {
                return ResourceManager.GetString("Mc_Import_Error_GeometryNotFinite", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_NoCadData {
            get {
                return ResourceManager.GetString("Mc_Import_Error_NoCadData", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_NoFeaData {
            get {
                return ResourceManager.GetString("Mc_Import_Error_NoFeaData", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_NoSteelMaterial {
            get {
                return ResourceManager.GetString("Mc_Import_Error_NoSteelMaterial", resourceCulture);
            }
        }
        
        public static string Mc_Import_Error_PlateMaterialMissing {
            get {
                return ResourceManager.GetString("Mc_Import_Error_PlateMaterialMissing", resourceCulture);
            }
        }
        
        public static string Mc_Import_Fea_OpenFileTitle {
            get {
                return ResourceManager.GetString("Mc_Import_Fea_OpenFileTitle", resourceCulture);
            }
        }
        
        public static string Mc_Import_Fea_PositionsKept_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Fea_PositionsKept_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Fea_Title {
            get {
                return ResourceManager.GetString("Mc_Import_Fea_Title", resourceCulture);
            }
        }
        
        public static string Mc_Import_Note_AnchorGridOriginReplaced_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Note_AnchorGridOriginReplaced_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Note_AnchorGridWithoutConcreteBlock_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Note_AnchorGridWithoutConcreteBlock_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Note_ConcreteBlockMaterialReplaced_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Note_ConcreteBlockMaterialReplaced_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Note_ConnectionPointWithoutPosition_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Note_ConnectionPointWithoutPosition_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Note_PlateSteelReplaced_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Note_PlateSteelReplaced_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Note_ResultsForMissingLoadCase_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Note_ResultsForMissingLoadCase_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Note_TaperNotLaid_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Note_TaperNotLaid_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Notes_Intro {
            get {
                return ResourceManager.GetString("Mc_Import_Notes_Intro", resourceCulture);
            }
        }
        
        public static string Mc_Import_Notes_More_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Notes_More_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Notes_Title {
            get {
                return ResourceManager.GetString("Mc_Import_Notes_Title", resourceCulture);
            }
        }
        
        public static string Mc_Import_Progress_DerivingFeaOnlyModel {
            get {
                return ResourceManager.GetString("Mc_Import_Progress_DerivingFeaOnlyModel", resourceCulture);
            }
        }
        
        public static string Mc_Import_Progress_ImportingFrom_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Progress_ImportingFrom_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Import_Progress_ReadingFile {
            get {
                return ResourceManager.GetString("Mc_Import_Progress_ReadingFile", resourceCulture);
            }
        }
        
        public static string Mc_Import_Progress_SyncingWith_Fmt {
            get {
                return ResourceManager.GetString("Mc_Import_Progress_SyncingWith_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Invitations {
            get {
                return ResourceManager.GetString("Mc_Invitations", resourceCulture);
            }
        }
        
        public static string Mc_Invite_InvitedYouTo_Fmt {
            get {
                return ResourceManager.GetString("Mc_Invite_InvitedYouTo_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Invite_NoPendingInvitations {
            get {
                return ResourceManager.GetString("Mc_Invite_NoPendingInvitations", resourceCulture);
            }
        }
        
        public static string Mc_LegacyDialog_Failed_Message {
            get {
                return ResourceManager.GetString("Mc_LegacyDialog_Failed_Message", resourceCulture);
            }
        }
        
        public static string Mc_LegacyDialog_Failed_Title {
            get {
                return ResourceManager.GetString("Mc_LegacyDialog_Failed_Title", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_Combinations {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_Combinations", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_DeleteResultClass_TT {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_DeleteResultClass_TT", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_DragAllCombinations_TT {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_DragAllCombinations_TT", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_DragAllLoadCases_TT {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_DragAllLoadCases_TT", resourceCulture);
            }
        }
    }
}
