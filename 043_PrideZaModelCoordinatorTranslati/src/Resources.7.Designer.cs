namespace PrideZa.ModelCoordinator.Translations {
    public partial class Resources {
        
        public static string Mc_Ribbon_Preview {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Preview", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Print {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Print", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ProjectSettings {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ProjectSettings", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ProjectSummary {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ProjectSummary", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_RedetectBoundingBox {
            get {
                return ResourceManager.GetString("Mc_Ribbon_RedetectBoundingBox", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_RedetectCluster {
            get {
                return ResourceManager.GetString("Mc_Ribbon_RedetectCluster", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_RedetectGraph {
            get {
                return ResourceManager.GetString("Mc_Ribbon_RedetectGraph", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Redo {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Redo", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ReportGenerate {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ReportGenerate", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ReportType_Brief {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ReportType_Brief", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ReportType_Detailed {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ReportType_Detailed", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ReportType_OnePage {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ReportType_OnePage", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ResetAll {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ResetAll", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ResetPosition {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ResetPosition", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ResetSelected {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ResetSelected", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ResultClasses {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ResultClasses", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_SplitScene {
            get {
                return ResourceManager.GetString("Mc_Ribbon_SplitScene", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Sync {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Sync", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Tab_Design {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Tab_Design", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Tab_Mapping {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Tab_Mapping", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Tab_Materials {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Tab_Materials", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Tab_Project {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Tab_Project", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Tab_Report {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Tab_Report", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Tab_Source {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Tab_Source", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_Undo {
            get {
                return ResourceManager.GetString("Mc_Ribbon_Undo", resourceCulture);
            }
        }
        
        public static string Mc_Role_Anchor {
            get {
                return ResourceManager.GetString("Mc_Role_Anchor", resourceCulture);
            }
        }
        
        public static string Mc_Role_AnchorBoltGrade {
            get {
                return ResourceManager.GetString("Mc_Role_AnchorBoltGrade", resourceCulture);
            }
        }
        
        public static string Mc_Role_BeamPlate {
            get {
                return ResourceManager.GetString("Mc_Role_BeamPlate", resourceCulture);
            }
        }
        
        public static string Mc_Role_BoltAssembly {
            get {
                return ResourceManager.GetString("Mc_Role_BoltAssembly", resourceCulture);
            }
        }
        
        public static string Mc_Role_CapPlate {
            get {
                return ResourceManager.GetString("Mc_Role_CapPlate", resourceCulture);
            }
        }
        
        public static string Mc_Role_CapPlateWeld {
            get {
                return ResourceManager.GetString("Mc_Role_CapPlateWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_ClipAngleProfile {
            get {
                return ResourceManager.GetString("Mc_Role_ClipAngleProfile", resourceCulture);
            }
        }
        
        public static string Mc_Role_ConnectedToWeld {
            get {
                return ResourceManager.GetString("Mc_Role_ConnectedToWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_Editor {
            get {
                return ResourceManager.GetString("Mc_Role_Editor", resourceCulture);
            }
        }
        
        public static string Mc_Role_FlangeWeld {
            get {
                return ResourceManager.GetString("Mc_Role_FlangeWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_Foundation {
            get {
                return ResourceManager.GetString("Mc_Role_Foundation", resourceCulture);
            }
        }
        
        public static string Mc_Role_GussetPlate {
            get {
                return ResourceManager.GetString("Mc_Role_GussetPlate", resourceCulture);
            }
        }
        
        public static string Mc_Role_GussetPlateWeld {
            get {
                return ResourceManager.GetString("Mc_Role_GussetPlateWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_HeadedStudGrade {
            get {
                return ResourceManager.GetString("Mc_Role_HeadedStudGrade", resourceCulture);
            }
        }
        
        public static string Mc_Role_InsertedPlate {
            get {
                return ResourceManager.GetString("Mc_Role_InsertedPlate", resourceCulture);
            }
        }
        
        public static string Mc_Role_InsertedPlateWeld {
            get {
                return ResourceManager.GetString("Mc_Role_InsertedPlateWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_LongitudinalWeld {
            get {
                return ResourceManager.GetString("Mc_Role_LongitudinalWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_MemberCrossSection {
            get {
                return ResourceManager.GetString("Mc_Role_MemberCrossSection", resourceCulture);
            }
        }
        
        public static string Mc_Role_MemberWeld {
            get {
                return ResourceManager.GetString("Mc_Role_MemberWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_Owner {
            get {
                return ResourceManager.GetString("Mc_Role_Owner", resourceCulture);
            }
        }
        
        public static string Mc_Role_Pin {
            get {
                return ResourceManager.GetString("Mc_Role_Pin", resourceCulture);
            }
        }
        
        public static string Mc_Role_Plate {
            get {
                return ResourceManager.GetString("Mc_Role_Plate", resourceCulture);
            }
        }
        
        public static string Mc_Role_PlateWeld {
            get {
                return ResourceManager.GetString("Mc_Role_PlateWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_Reinforcement {
            get {
                return ResourceManager.GetString("Mc_Role_Reinforcement", resourceCulture);
            }
        }
        
        public static string Mc_Role_ShearLugCrossSection {
            get {
                return ResourceManager.GetString("Mc_Role_ShearLugCrossSection", resourceCulture);
            }
        }
        
        public static string Mc_Role_ShearLugFlangeWeld {
            get {
                return ResourceManager.GetString("Mc_Role_ShearLugFlangeWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_ShearLugWebWeld {
            get {
                return ResourceManager.GetString("Mc_Role_ShearLugWebWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_StiffenerPlate {
            get {
                return ResourceManager.GetString("Mc_Role_StiffenerPlate", resourceCulture);
            }
        }
        
        public static string Mc_Role_StiffenerWeld {
            get {
                return ResourceManager.GetString("Mc_Role_StiffenerWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_StubCrossSection {
            get {
                return ResourceManager.GetString("Mc_Role_StubCrossSection", resourceCulture);
            }
        }
        
        public static string Mc_Role_TonguePlate {
            get {
                return ResourceManager.GetString("Mc_Role_TonguePlate", resourceCulture);
            }
        }
        
        public static string Mc_Role_TonguePlateWeld {
            get {
                return ResourceManager.GetString("Mc_Role_TonguePlateWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_TongueWeld {
            get {
                return ResourceManager.GetString("Mc_Role_TongueWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_TransversalWeld {
            get {
                return ResourceManager.GetString("Mc_Role_TransversalWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_Viewer {
            get {
                return ResourceManager.GetString("Mc_Role_Viewer", resourceCulture);
            }
        }
        
        public static string Mc_Role_WebWeld {
            get {
                return ResourceManager.GetString("Mc_Role_WebWeld", resourceCulture);
            }
        }
        
        public static string Mc_Role_Weld {
            get {
                return ResourceManager.GetString("Mc_Role_Weld", resourceCulture);
            }
        }
        
        public static string Mc_Role_Welds {
            get {
                return ResourceManager.GetString("Mc_Role_Welds", resourceCulture);
            }
        }
        
        public static string Mc_Save {
            get {
                return ResourceManager.GetString("Mc_Save", resourceCulture);
            }
        }
        
        public static string Mc_Save_ResultsNotKept_Message {
            get {
                return ResourceManager.GetString("Mc_Save_ResultsNotKept_Message", resourceCulture);
            }
        }
        
        public static string Mc_Save_ResultsNotKept_Title {
            get {
                return ResourceManager.GetString("Mc_Save_ResultsNotKept_Title", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ConnectionBoxes {
            get {
                return ResourceManager.GetString("Mc_Scene_ConnectionBoxes", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ConnectionBoxes_TT {
            get {
                return ResourceManager.GetString("Mc_Scene_ConnectionBoxes_TT", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ConnectionDesign {
            get {
                return ResourceManager.GetString("Mc_Scene_ConnectionDesign", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ConnectionDesign_TT {
            get {
                return ResourceManager.GetString("Mc_Scene_ConnectionDesign_TT", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ContextMenu_CalculateCount_Fmt {
            get {
                return ResourceManager.GetString("Mc_Scene_ContextMenu_CalculateCount_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ContextMenu_StopCalculation {
            get {
                return ResourceManager.GetString("Mc_Scene_ContextMenu_StopCalculation", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ContextMenu_StopCount_Fmt {
            get {
                return ResourceManager.GetString("Mc_Scene_ContextMenu_StopCount_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Scene_Cta_ImportCad {
            get {
                return ResourceManager.GetString("Mc_Scene_Cta_ImportCad", resourceCulture);
            }
        }
        
        public static string Mc_Scene_Cta_ImportFea {
            get {
                return ResourceManager.GetString("Mc_Scene_Cta_ImportFea", resourceCulture);
            }
        }
        
        public static string Mc_Scene_Cta_MapModels {
            get {
                return ResourceManager.GetString("Mc_Scene_Cta_MapModels", resourceCulture);
            }
        }
        
        public static string Mc_Scene_Cta_ReviewMapping {
            get {
                return ResourceManager.GetString("Mc_Scene_Cta_ReviewMapping", resourceCulture);
            }
        }
        
        public static string Mc_Scene_Error_RealignFailed {
            get {
                return ResourceManager.GetString("Mc_Scene_Error_RealignFailed", resourceCulture);
            }
        }
        
        public static string Mc_Scene_Error_RefreshFailed {
            get {
                return ResourceManager.GetString("Mc_Scene_Error_RefreshFailed", resourceCulture);
            }
        }
        
        public static string Mc_Scene_GlobalMember1DInternalForces {
            get {
                return ResourceManager.GetString("Mc_Scene_GlobalMember1DInternalForces", resourceCulture);
            }
        }
        
        public static string Mc_Scene_Layer_Global {
            get {
                return ResourceManager.GetString("Mc_Scene_Layer_Global", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ModifiedMembers {
            get {
                return ResourceManager.GetString("Mc_Scene_ModifiedMembers", resourceCulture);
            }
        }
        
        public static string Mc_Scene_ModifiedMembers_TT {
            get {
                return ResourceManager.GetString("Mc_Scene_ModifiedMembers_TT", resourceCulture);
            }
        }
        
        public static string Mc_Scene_SyncCamera {
            get {
                return ResourceManager.GetString("Mc_Scene_SyncCamera", resourceCulture);
            }
        }
        
        public static string Mc_Scene_SyncCamera_TT {
            get {
                return ResourceManager.GetString("Mc_Scene_SyncCamera_TT", resourceCulture);
            }
        }
        
        public static string Mc_Scene_SystemLine {
            get {
                return ResourceManager.GetString("Mc_Scene_SystemLine", resourceCulture);
            }
        }
        
        public static string Mc_Scene_SystemLine_TT {
            get {
                return ResourceManager.GetString("Mc_Scene_SystemLine_TT", resourceCulture);
            }
        }
        
        public static string Mc_Scene_WorkPlanes {
            get {
                return ResourceManager.GetString("Mc_Scene_WorkPlanes", resourceCulture);
            }
        }
        
        public static string Mc_Scene_WorkPlanes_TT {
            get {
                return ResourceManager.GetString("Mc_Scene_WorkPlanes_TT", resourceCulture);
            }
        }
        
        public static string Mc_Search {
            get {
                return ResourceManager.GetString("Mc_Search", resourceCulture);
            }
        }
        
        public static string Mc_SelectAll {
            get {
                return ResourceManager.GetString("Mc_SelectAll", resourceCulture);
            }
        }
        
        public static string Mc_Settings_Application {
            get {
                return ResourceManager.GetString("Mc_Settings_Application", resourceCulture);
            }
        }
        
        public static string Mc_Settings_Mapping {
            get {
                return ResourceManager.GetString("Mc_Settings_Mapping", resourceCulture);
            }
        }
        
        public static string Mc_Settings_MergeByFeaNode {
            get {
                return ResourceManager.GetString("Mc_Settings_MergeByFeaNode", resourceCulture);
            }
        }
        
        public static string Mc_Settings_MergeByFeaNodeAfterMapping {
            get {
                return ResourceManager.GetString("Mc_Settings_MergeByFeaNodeAfterMapping", resourceCulture);
            }
        }
        
        public static string Mc_Settings_MergeByFeaNodeAfterMappingTT {
            get {
                return ResourceManager.GetString("Mc_Settings_MergeByFeaNodeAfterMappingTT", resourceCulture);
            }
        }
        
        public static string Mc_Share_CopyInviteLink {
            get {
                return ResourceManager.GetString("Mc_Share_CopyInviteLink", resourceCulture);
            }
        }
        
        public static string Mc_Share_EmailPlaceholder {
            get {
                return ResourceManager.GetString("Mc_Share_EmailPlaceholder", resourceCulture);
            }
        }
        
        public static string Mc_Share_External {
            get {
                return ResourceManager.GetString("Mc_Share_External", resourceCulture);
            }
        }
        
        public static string Mc_Share_Footer_PeopleHaveAccessAndPending_Fmt {
            get {
                return ResourceManager.GetString("Mc_Share_Footer_PeopleHaveAccessAndPending_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Share_Footer_PeopleHaveAccess_Fmt {
            get {
                return ResourceManager.GetString("Mc_Share_Footer_PeopleHaveAccess_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Share_Footer_PrivateHint {
            get {
                return ResourceManager.GetString("Mc_Share_Footer_PrivateHint", resourceCulture);
            }
        }
        
        public static string Mc_Share_ForSomeoneOutside {
            get {
                return ResourceManager.GetString("Mc_Share_ForSomeoneOutside", resourceCulture);
            }
        }
        
        public static string Mc_Share_GeneralAccess {
            get {
                return ResourceManager.GetString("Mc_Share_GeneralAccess", resourceCulture);
            }
        }
        
        public static string Mc_Share_Heading_Fmt {
            get {
                return ResourceManager.GetString("Mc_Share_Heading_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Share_Invite {
            get {
                return ResourceManager.GetString("Mc_Share_Invite", resourceCulture);
            }
        }
        
        public static string Mc_Share_InviteExternally {
            get {
                return ResourceManager.GetString("Mc_Share_InviteExternally", resourceCulture);
            }
        }
        
        public static string Mc_Share_InvitedAs_Fmt {
            get {
                return ResourceManager.GetString("Mc_Share_InvitedAs_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Share_LinkCopied {
            get {
                return ResourceManager.GetString("Mc_Share_LinkCopied", resourceCulture);
            }
        }
        
        public static string Mc_Share_MessagePlaceholder {
            get {
                return ResourceManager.GetString("Mc_Share_MessagePlaceholder", resourceCulture);
            }
        }
        
        public static string Mc_Share_OutsideOrganization {
            get {
                return ResourceManager.GetString("Mc_Share_OutsideOrganization", resourceCulture);
            }
        }
        
        public static string Mc_Share_Owner {
            get {
                return ResourceManager.GetString("Mc_Share_Owner", resourceCulture);
            }
        }
        
        public static string Mc_Share_PendingInvitations {
            get {
                return ResourceManager.GetString("Mc_Share_PendingInvitations", resourceCulture);
            }
        }
        
        public static string Mc_Share_PeopleWithAccess {
            get {
                return ResourceManager.GetString("Mc_Share_PeopleWithAccess", resourceCulture);
            }
        }
        
        public static string Mc_Share_Person_YouSuffix_Fmt {
            get {
                return ResourceManager.GetString("Mc_Share_Person_YouSuffix_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Share_Project_SharedByYou {
            get {
                return ResourceManager.GetString("Mc_Share_Project_SharedByYou", resourceCulture);
            }
        }
        
        public static string Mc_Share_Project_SharedWithCompany {
            get {
                return ResourceManager.GetString("Mc_Share_Project_SharedWithCompany", resourceCulture);
            }
        }
        
        public static string Mc_Share_Project_SharedWithYou {
            get {
                return ResourceManager.GetString("Mc_Share_Project_SharedWithYou", resourceCulture);
            }
        }
        
        public static string Mc_Share_Resend {
            get {
                return ResourceManager.GetString("Mc_Share_Resend", resourceCulture);
            }
        }
        
        public static string Mc_Share_Revoke {
            get {
                return ResourceManager.GetString("Mc_Share_Revoke", resourceCulture);
            }
        }
        
        public static string Mc_Share_Subtitle {
            get {
                return ResourceManager.GetString("Mc_Share_Subtitle", resourceCulture);
            }
        }
        
        public static string Mc_Share_Title {
            get {
                return ResourceManager.GetString("Mc_Share_Title", resourceCulture);
            }
        }
        
        public static string Mc_Share_UntitledProject {
            get {
                return ResourceManager.GetString("Mc_Share_UntitledProject", resourceCulture);
            }
        }
        
        public static string Mc_Share_Visibility_Company_Fmt {
            get {
                return ResourceManager.GetString("Mc_Share_Visibility_Company_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Share_Visibility_Public {
            get {
                return ResourceManager.GetString("Mc_Share_Visibility_Public", resourceCulture);
            }
        }
        
        public static string Mc_Share_Visibility_Restricted {
            get {
                return ResourceManager.GetString("Mc_Share_Visibility_Restricted", resourceCulture);
            }
        }
        
        public static string Mc_Share_When_JustNow {
            get {
                return ResourceManager.GetString("Mc_Share_When_JustNow", resourceCulture);
            }
        }
        
        public static string Mc_Source_Cad {
            get {
                return ResourceManager.GetString("Mc_Source_Cad", resourceCulture);
            }
        }
        
        public static string Mc_Source_CadModel {
            get {
                return ResourceManager.GetString("Mc_Source_CadModel", resourceCulture);
            }
        }
        
        public static string Mc_Source_CombinedModel {
            get {
                return ResourceManager.GetString("Mc_Source_CombinedModel", resourceCulture);
            }
        }
        
        public static string Mc_Source_Fea {
            get {
                return ResourceManager.GetString("Mc_Source_Fea", resourceCulture);
            }
        }
        
        public static string Mc_Source_FeaModel {
            get {
                return ResourceManager.GetString("Mc_Source_FeaModel", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Args_CodeEditionNotAvailable_Fmt {
            get {
                return ResourceManager.GetString("Mc_Startup_Args_CodeEditionNotAvailable_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Args_DesignCodeNotSupported_Fmt {
            get {
                return ResourceManager.GetString("Mc_Startup_Args_DesignCodeNotSupported_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Args_Error_Title {
            get {
                return ResourceManager.GetString("Mc_Startup_Args_Error_Title", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Args_InvalidProjectPath_Fmt {
            get {
                return ResourceManager.GetString("Mc_Startup_Args_InvalidProjectPath_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Args_ProjectExists_Fmt {
            get {
                return ResourceManager.GetString("Mc_Startup_Args_ProjectExists_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Args_ProjectNotFound_Fmt {
            get {
                return ResourceManager.GetString("Mc_Startup_Args_ProjectNotFound_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Startup_DesignCodeNotLicensed_Message {
            get {
                return ResourceManager.GetString("Mc_Startup_DesignCodeNotLicensed_Message", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Error_Message {
            get {
                return ResourceManager.GetString("Mc_Startup_Error_Message", resourceCulture);
            }
        }
        
        public static string Mc_Startup_Error_Title {
            get {
                return ResourceManager.GetString("Mc_Startup_Error_Title", resourceCulture);
            }
        }
        
        public static string Mc_Status_Calculating {
            get {
                return ResourceManager.GetString("Mc_Status_Calculating", resourceCulture);
            }
        }
        
        public static string Mc_Status_Cancelled {
            get {
                return ResourceManager.GetString("Mc_Status_Cancelled", resourceCulture);
            }
        }
        
        public static string Mc_Status_Failed {
            get {
                return ResourceManager.GetString("Mc_Status_Failed", resourceCulture);
            }
        }
        
        public static string Mc_Status_NotCalculated {
            get {
                return ResourceManager.GetString("Mc_Status_NotCalculated", resourceCulture);
            }
        }
        
        public static string Mc_Status_Passed {
            get {
                return ResourceManager.GetString("Mc_Status_Passed", resourceCulture);
            }
        }
        
        public static string Mc_Status_Queued {
            get {
                return ResourceManager.GetString("Mc_Status_Queued", resourceCulture);
            }
        }
        
        public static string Mc_Summary_AnalyticalModel {
            get {
                return ResourceManager.GetString("Mc_Summary_AnalyticalModel", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_Elements {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_Elements", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_ElementsBySegment {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_ElementsBySegment", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_FeaMember {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_FeaMember", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_GeoMember {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_GeoMember", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_Material {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_Material", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_Name {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_Name", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_Role {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_Role", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_Section {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_Section", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Col_Segments {
            get {
                return ResourceManager.GetString("Mc_Summary_Col_Segments", resourceCulture);
            }
        }
        
        public static string Mc_Summary_CombinationBreakdownFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_CombinationBreakdownFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_CombinationsFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_CombinationsFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Connections {
            get {
                return ResourceManager.GetString("Mc_Summary_Connections", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Continuous {
            get {
                return ResourceManager.GetString("Mc_Summary_Continuous", resourceCulture);
            }
        }
        
        public static string Mc_Summary_CrossSections {
            get {
                return ResourceManager.GetString("Mc_Summary_CrossSections", resourceCulture);
            }
        }
        
        public static string Mc_Summary_DesignFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_DesignFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_DesignNotGenerated {
            get {
                return ResourceManager.GetString("Mc_Summary_DesignNotGenerated", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Flag_Eccentricity {
            get {
                return ResourceManager.GetString("Mc_Summary_Flag_Eccentricity", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Flag_HasResults {
            get {
                return ResourceManager.GetString("Mc_Summary_Flag_HasResults", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Flag_Off {
            get {
                return ResourceManager.GetString("Mc_Summary_Flag_Off", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Flag_On {
            get {
                return ResourceManager.GetString("Mc_Summary_Flag_On", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Flag_Tapered {
            get {
                return ResourceManager.GetString("Mc_Summary_Flag_Tapered", resourceCulture);
            }
        }
        
        public static string Mc_Summary_GeoToAnalyticalMapping {
            get {
                return ResourceManager.GetString("Mc_Summary_GeoToAnalyticalMapping", resourceCulture);
            }
        }
        
        public static string Mc_Summary_GeometricModel {
            get {
                return ResourceManager.GetString("Mc_Summary_GeometricModel", resourceCulture);
            }
        }
        
        public static string Mc_Summary_LoadCaseBreakdownFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_LoadCaseBreakdownFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_LoadCasesFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_LoadCasesFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_ManufacturingComponentsFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_ManufacturingComponentsFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_MappedMembersFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_MappedMembersFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Materials {
            get {
                return ResourceManager.GetString("Mc_Summary_Materials", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Members1D {
            get {
                return ResourceManager.GetString("Mc_Summary_Members1D", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Members1DListFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_Members1DListFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Members2D {
            get {
                return ResourceManager.GetString("Mc_Summary_Members2D", resourceCulture);
            }
        }
        
        public static string Mc_Summary_MembersAndConnectionsFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_MembersAndConnectionsFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_MembersCountsFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_MembersCountsFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_MembersListFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_MembersListFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_NoData {
            get {
                return ResourceManager.GetString("Mc_Summary_NoData", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Nodes {
            get {
                return ResourceManager.GetString("Mc_Summary_Nodes", resourceCulture);
            }
        }
        
        public static string Mc_Summary_NotAvailable {
            get {
                return ResourceManager.GetString("Mc_Summary_NotAvailable", resourceCulture);
            }
        }
        
        public static string Mc_Summary_OrderFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_OrderFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_PhysicalModel {
            get {
                return ResourceManager.GetString("Mc_Summary_PhysicalModel", resourceCulture);
            }
        }
        
        public static string Mc_Summary_SegmentsManyFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_SegmentsManyFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_SegmentsOneFmt {
            get {
                return ResourceManager.GetString("Mc_Summary_SegmentsOneFmt", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Title {
            get {
                return ResourceManager.GetString("Mc_Summary_Title", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Warn_NoConnections {
            get {
                return ResourceManager.GetString("Mc_Summary_Warn_NoConnections", resourceCulture);
            }
        }
    }
}
