namespace PrideZa.ModelCoordinator.Translations {
    public partial class Resources {
        
        public static string Mc_LoadConfigurator_DropItemsHere {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_DropItemsHere", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_Empty {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_Empty", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_EvaluationType {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_EvaluationType", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_ImportedItems {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_ImportedItems", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_LoadCases {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_LoadCases", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_LoadGroup {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_LoadGroup", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_NewClassName_Fmt {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_NewClassName_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_NewResultClass_TT {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_NewResultClass_TT", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_NoResultClasses {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_NoResultClasses", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_RemoveFromResultClass_TT {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_RemoveFromResultClass_TT", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_RenameResultClass_TT {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_RenameResultClass_TT", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_ResultClass {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_ResultClass", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_ResultClassName_TT {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_ResultClassName_TT", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_ResultClasses {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_ResultClasses", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_ResultClassesForChecks {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_ResultClassesForChecks", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_SearchClassesPlaceholder {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_SearchClassesPlaceholder", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_SearchPlaceholder {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_SearchPlaceholder", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_SelectToViewProperties {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_SelectToViewProperties", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_SelectionCount_Fmt {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_SelectionCount_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_SelectionCount_One {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_SelectionCount_One", resourceCulture);
            }
        }
        
        public static string Mc_LoadConfigurator_Title {
            get {
                return ResourceManager.GetString("Mc_LoadConfigurator_Title", resourceCulture);
            }
        }
        
        public static string Mc_Loading_Combination {
            get {
                return ResourceManager.GetString("Mc_Loading_Combination", resourceCulture);
            }
        }
        
        public static string Mc_Loading_LoadCase {
            get {
                return ResourceManager.GetString("Mc_Loading_LoadCase", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_AcceptPairing {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_AcceptPairing", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_LeaveUnmapped {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_LeaveUnmapped", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ClickFeaElement {
            get {
                return ResourceManager.GetString("Mc_Mapping_ClickFeaElement", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Col_Fea {
            get {
                return ResourceManager.GetString("Mc_Mapping_Col_Fea", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Col_Member {
            get {
                return ResourceManager.GetString("Mc_Mapping_Col_Member", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Col_Status {
            get {
                return ResourceManager.GetString("Mc_Mapping_Col_Status", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_ColStatus {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_ColStatus", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_NormalizeEnds {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_NormalizeEnds", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_Points {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_Points", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_CssAndLength_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_CssAndLength_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Discard_Message {
            get {
                return ResourceManager.GetString("Mc_Mapping_Discard_Message", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Discard_Title {
            get {
                return ResourceManager.GetString("Mc_Mapping_Discard_Title", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Members {
            get {
                return ResourceManager.GetString("Mc_Mapping_Members", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_MultipleSelected_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_MultipleSelected_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_NoneSelected {
            get {
                return ResourceManager.GetString("Mc_Mapping_NoneSelected", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_NotFound {
            get {
                return ResourceManager.GetString("Mc_Mapping_NotFound", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_AnchorAssembly_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_AnchorAssembly_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_AnchorGrid {
            get {
                return ResourceManager.GetString("Mc_MatRef_AnchorGrid", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_AnchorGridConcreteBlock {
            get {
                return ResourceManager.GetString("Mc_MatRef_AnchorGridConcreteBlock", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_BoltAssembly_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_BoltAssembly_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_BoltGrid {
            get {
                return ResourceManager.GetString("Mc_MatRef_BoltGrid", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Connection_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_Connection_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Flat_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_Flat_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Group_ConnectionOperations {
            get {
                return ResourceManager.GetString("Mc_MatRef_Group_ConnectionOperations", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Group_ConnectionParts {
            get {
                return ResourceManager.GetString("Mc_MatRef_Group_ConnectionParts", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Group_CrossSections {
            get {
                return ResourceManager.GetString("Mc_MatRef_Group_CrossSections", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Group_Fasteners {
            get {
                return ResourceManager.GetString("Mc_MatRef_Group_Fasteners", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Group_Members {
            get {
                return ResourceManager.GetString("Mc_MatRef_Group_Members", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_InConnection {
            get {
                return ResourceManager.GetString("Mc_MatRef_InConnection", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_OperationRole_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_OperationRole_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_PinGrid_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_PinGrid_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Pin_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_Pin_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Plate_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_Plate_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_RoleSubPart_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_RoleSubPart_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Segment_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_Segment_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_SolidBlock_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_SolidBlock_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_UnassignedOperation {
            get {
                return ResourceManager.GetString("Mc_MatRef_UnassignedOperation", resourceCulture);
            }
        }
        
        public static string Mc_MatRef_Weld_Fmt {
            get {
                return ResourceManager.GetString("Mc_MatRef_Weld_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_CopyOf_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_CopyOf_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_CopyRequiresGeometric {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_CopyRequiresGeometric", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_FastenerCreateFailed_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_FastenerCreateFailed_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_FastenerNotFound_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_FastenerNotFound_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_FastenerUnexpectedType_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_FastenerUnexpectedType_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_ImportedNotEditable {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_ImportedNotEditable", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_ImportedReadOnly_Change {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_ImportedReadOnly_Change", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_ImportedReadOnly_Remove {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_ImportedReadOnly_Remove", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_InUse_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_InUse_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_KindNotAFastener_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_KindNotAFastener_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_KindNotChangeable_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_KindNotChangeable_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_KindNotCopyable_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_KindNotCopyable_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_KindNotSupportedForCode_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_KindNotSupportedForCode_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_MaterialCreateFailed_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_MaterialCreateFailed_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_MaterialInUse_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_MaterialInUse_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_NeedBoltGrade {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_NeedBoltGrade", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_NeedSteel {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_NeedSteel", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_NoGeometricModel {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_NoGeometricModel", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_NoLongerInModel {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_NoLongerInModel", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_NoProject {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_NoProject", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_SelectFirst {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_SelectFirst", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_SelectToRemove {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_SelectToRemove", resourceCulture);
            }
        }
        
        public static string Mc_Materials_Error_UserTableNameTaken_Fmt {
            get {
                return ResourceManager.GetString("Mc_Materials_Error_UserTableNameTaken_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_ChangesMerge {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_ChangesMerge", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Divide {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Divide", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_DivideAll {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_DivideAll", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Empty {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Empty", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Error_Failed {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Error_Failed", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Gap_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Gap_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_MembersCount_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_MembersCount_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Merged {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Merged", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_MergeSelected {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_MergeSelected", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_NotMergeable {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_NotMergeable", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Progress_Title {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Progress_Title", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_RefusalWith_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_RefusalWith_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_AmbiguousNode {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_AmbiguousNode", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_Curved {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_Curved", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_DifferentCrossSection {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_DifferentCrossSection", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_DifferentOrientation {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_DifferentOrientation", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_EccentricRunningAgainst {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_EccentricRunningAgainst", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_NoSharedNode {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_NoSharedNode", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_NotCollinear {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_NotCollinear", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_NotStructural {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_NotStructural", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_SplitOffAtColumn {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_SplitOffAtColumn", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Refusal_Tapered {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Refusal_Tapered", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Reset_Message_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Reset_Message_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Reset_Title {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Reset_Title", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_Selected {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_Selected", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_SplitAtColumns {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_SplitAtColumns", resourceCulture);
            }
        }
        
        public static string Mc_MemberMerge_SplitAtColumns_TT {
            get {
                return ResourceManager.GetString("Mc_MemberMerge_SplitAtColumns_TT", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Distance {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Distance", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Error_Failed {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Error_Failed", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_FromEnd {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_FromEnd", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_FromStart {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_FromStart", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Length {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Length", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_MeasuredFrom {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_MeasuredFrom", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Member {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Member", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Move {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Move", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_MoveFromEnd_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_MoveFromEnd_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_MoveFromStart_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_MoveFromStart_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_MoveRefusal_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_MoveRefusal_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_NewSplit {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_NewSplit", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_CopiedPerJoint {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_CopiedPerJoint", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_Curved {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_Curved", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_NoSegments {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_NoSegments", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_NotInModel {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_NotInModel", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_NotOneSourceMember {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_NotOneSourceMember", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_NotStraight {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_NotStraight", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_OutsideMember {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_OutsideMember", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_PartMerged {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_PartMerged", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_SegmentsNotHeadToTail {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_SegmentsNotHeadToTail", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_Tapered {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_Tapered", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Refusal_TooCloseToEndOrSplit {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Refusal_TooCloseToEndOrSplit", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Remove {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Remove", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_RowFromEnd_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_RowFromEnd_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_RowFromStart_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_RowFromStart_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_SelectMember {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_SelectMember", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Split {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Split", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_SplitPreview_Fmt {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_SplitPreview_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Splits {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Splits", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_Title {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_Title", resourceCulture);
            }
        }
        
        public static string Mc_MemberSplit_TypeDistance {
            get {
                return ResourceManager.GetString("Mc_MemberSplit_TypeDistance", resourceCulture);
            }
        }
        
        public static string Mc_Members {
            get {
                return ResourceManager.GetString("Mc_Members", resourceCulture);
            }
        }
        
        public static string Mc_Merge {
            get {
                return ResourceManager.GetString("Mc_Merge", resourceCulture);
            }
        }
        
        public static string Mc_Merge_ConnectionsCount_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_ConnectionsCount_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_DistanceRange_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_DistanceRange_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_CannotBeMerged {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_CannotBeMerged", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_CouldNotMerge {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_CouldNotMerge", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_NoConnections {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_NoConnections", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_NullAtIndex {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_NullAtIndex", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_ReferencedByOtherConnection_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_ReferencedByOtherConnection_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_SurvivorNotInSet {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_SurvivorNotInSet", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_ReferencePointTooFar_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_ReferencePointTooFar_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Error_TwoRequired {
            get {
                return ResourceManager.GetString("Mc_Merge_Error_TwoRequired", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Facts_Apart_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_Facts_Apart_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Facts_FeaNode {
            get {
                return ResourceManager.GetString("Mc_Merge_Facts_FeaNode", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Facts_FeaNode_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_Facts_FeaNode_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Facts_Line_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_Facts_Line_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Facts_SharedMany_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_Facts_SharedMany_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Facts_SharedNone {
            get {
                return ResourceManager.GetString("Mc_Merge_Facts_SharedNone", resourceCulture);
            }
        }
        
        public static string Mc_Merge_Facts_SharedOne {
            get {
                return ResourceManager.GetString("Mc_Merge_Facts_SharedOne", resourceCulture);
            }
        }
        
        public static string Mc_Merge_FeaNotMapped {
            get {
                return ResourceManager.GetString("Mc_Merge_FeaNotMapped", resourceCulture);
            }
        }
        
        public static string Mc_Merge_GroupColour_TT {
            get {
                return ResourceManager.GetString("Mc_Merge_GroupColour_TT", resourceCulture);
            }
        }
        
        public static string Mc_Merge_GroupName_Fmt {
            get {
                return ResourceManager.GetString("Mc_Merge_GroupName_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Merge_LockSelection {
            get {
                return ResourceManager.GetString("Mc_Merge_LockSelection", resourceCulture);
            }
        }
        
        public static string Mc_Merge_LockSelection_TT {
            get {
                return ResourceManager.GetString("Mc_Merge_LockSelection_TT", resourceCulture);
            }
        }
        
        public static string Mc_Merge_MatchBy_CadGeometry {
            get {
                return ResourceManager.GetString("Mc_Merge_MatchBy_CadGeometry", resourceCulture);
            }
        }
        
        public static string Mc_Merge_MatchBy_FeaNodes {
            get {
                return ResourceManager.GetString("Mc_Merge_MatchBy_FeaNodes", resourceCulture);
            }
        }
        
        public static string Mc_Merge_MatchBy_FeaNodes_TT {
            get {
                return ResourceManager.GetString("Mc_Merge_MatchBy_FeaNodes_TT", resourceCulture);
            }
        }
    }
}
