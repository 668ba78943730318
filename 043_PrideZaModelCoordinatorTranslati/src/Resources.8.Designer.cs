namespace PrideZa.ModelCoordinator.Translations {
    public partial class Resources {
        
        public static string Mc_Summary_Warn_NoMembers {
            get {
                return ResourceManager.GetString("Mc_Summary_Warn_NoMembers", resourceCulture);
            }
        }
        
        public static string Mc_Summary_Warn_NoMembersNoConnections {
            get {
                return ResourceManager.GetString("Mc_Summary_Warn_NoMembersNoConnections", resourceCulture);
            }
        }
        
        public static string Mc_Type {
            get {
                return ResourceManager.GetString("Mc_Type", resourceCulture);
            }
        }
        
        public static string Mc_Undo_ClearsHistory {
            get {
                return ResourceManager.GetString("Mc_Undo_ClearsHistory", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_AddCrossSection {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_AddCrossSection", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_AddMaterial {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_AddMaterial", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_MergeConnections {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_MergeConnections", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_MoveSplit {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_MoveSplit", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_RemoveMaterial {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_RemoveMaterial", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_RemoveSplit {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_RemoveSplit", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_ResetConnections {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_ResetConnections", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Conflict_ByAnotherUser {
            get {
                return ResourceManager.GetString("Mc_Undo_Conflict_ByAnotherUser", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Conflict_ByLaterChange {
            get {
                return ResourceManager.GetString("Mc_Undo_Conflict_ByLaterChange", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Conflict_Message_Fmt {
            get {
                return ResourceManager.GetString("Mc_Undo_Conflict_Message_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Conflict_Redo_Title {
            get {
                return ResourceManager.GetString("Mc_Undo_Conflict_Redo_Title", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Conflict_Undo_Title {
            get {
                return ResourceManager.GetString("Mc_Undo_Conflict_Undo_Title", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Redo_TT {
            get {
                return ResourceManager.GetString("Mc_Undo_Redo_TT", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Redo_TT_Fmt {
            get {
                return ResourceManager.GetString("Mc_Undo_Redo_TT_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_AssignCrossSection {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_AssignCrossSection", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_ChangeMemberPosition {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_ChangeMemberPosition", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_ChangeProperty_Fmt {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_ChangeProperty_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Step_SplitMember {
            get {
                return ResourceManager.GetString("Mc_Undo_Step_SplitMember", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Undo_TT {
            get {
                return ResourceManager.GetString("Mc_Undo_Undo_TT", resourceCulture);
            }
        }
        
        public static string Mc_Undo_Undo_TT_Fmt {
            get {
                return ResourceManager.GetString("Mc_Undo_Undo_TT_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_UntitledProject {
            get {
                return ResourceManager.GetString("Mc_UntitledProject", resourceCulture);
            }
        }
        
        public static string Mc_Utilization {
            get {
                return ResourceManager.GetString("Mc_Utilization", resourceCulture);
            }
        }
        
        public static string Mc_Visibility_Company {
            get {
                return ResourceManager.GetString("Mc_Visibility_Company", resourceCulture);
            }
        }
        
        public static string Mc_Visibility_Public {
            get {
                return ResourceManager.GetString("Mc_Visibility_Public", resourceCulture);
            }
        }
        
        public static string Mc_Visibility_Restricted {
            get {
                return ResourceManager.GetString("Mc_Visibility_Restricted", resourceCulture);
            }
        }
        
        public static string Mc_Welds_NotTransferred_Header {
            get {
                return ResourceManager.GetString("Mc_Welds_NotTransferred_Header", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_ConversionFailed {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_ConversionFailed", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_Duplicate {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_Duplicate", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_MergedIntoAnotherWeld {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_MergedIntoAnotherWeld", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_NoGeometry {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_NoGeometry", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_NonDecomposableSection {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_NonDecomposableSection", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_NotInAnyConnection {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_NotInAnyConnection", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_OperandUnresolved {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_OperandUnresolved", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_OutOfReach {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_OutOfReach", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_Unknown {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_Unknown", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_UnsupportedType {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_UnsupportedType", resourceCulture);
            }
        }
        
        public static string Mc_Welds_Reason_WithoutSize {
            get {
                return ResourceManager.GetString("Mc_Welds_Reason_WithoutSize", resourceCulture);
            }
        }
        
        public static string Mc_Window_Maximize_TT {
            get {
                return ResourceManager.GetString("Mc_Window_Maximize_TT", resourceCulture);
            }
        }
        
        public static string Mc_Window_Minimize_TT {
            get {
                return ResourceManager.GetString("Mc_Window_Minimize_TT", resourceCulture);
            }
        }
        
        public static string Mc_Window_Restore_TT {
            get {
                return ResourceManager.GetString("Mc_Window_Restore_TT", resourceCulture);
            }
        }
        
        public static string Mc_Yes {
            get {
                return ResourceManager.GetString("Mc_Yes", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_AnchoredNodes_Unknown {
            get {
                return ResourceManager.GetString("Mc_Mapping_AnchoredNodes_Unknown", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_CandidateNode_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_CandidateNode_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_CarriesOtherEnd_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_CarriesOtherEnd_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Collected_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Collected_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Collected_NoBox_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Collected_NoBox_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ConfidenceOk_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ConfidenceOk_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ConflictLost_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ConflictLost_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ConflictWon_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ConflictWon_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_DirectionFilter_Many_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_DirectionFilter_Many_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_DirectionFilter_Many_NoTol_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_DirectionFilter_Many_NoTol_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_DirectionFilter_None {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_DirectionFilter_None", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_DirectionFilter_One_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_DirectionFilter_One_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_DirectionFilter_One_NoTol_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_DirectionFilter_One_NoTol_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ElementBeyondEnd_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ElementBeyondEnd_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ElementIncluded_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ElementIncluded_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ElementOffAxis_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ElementOffAxis_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ElementOffAxis_NoLimit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ElementOffAxis_NoLimit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ElementOffPath_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ElementOffPath_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_EndNode_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_EndNode_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_EndNode_Interior_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_EndNode_Interior_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_EndNode_RunnerUpInterior_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_EndNode_RunnerUpInterior_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_EndNode_RunnerUp_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_EndNode_RunnerUp_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_EndOnNode_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_EndOnNode_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeCantilever_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeCantilever_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeCoverage_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeCoverage_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeCoverage_NoLimit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeCoverage_NoLimit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeMontage {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeMontage", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeMutualMatch {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeMutualMatch", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeMutualMatch_Named_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeMutualMatch_Named_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeOvershoot {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeOvershoot", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeRigidArm_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeRigidArm_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeRigidArm_NoLimit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeRigidArm_NoLimit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeSignature {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeSignature", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeUndecidable {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeUndecidable", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeUniqueness_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeUniqueness_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_GradeUniqueness_NoLimit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_GradeUniqueness_NoLimit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_HeldByAnchor_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_HeldByAnchor_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_NormalizationOff_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_NormalizationOff_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_NormalizationOff_NoMove {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_NormalizationOff_NoMove", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_NoCadJoint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_NoCadJoint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_NoCounterpart {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_NoCounterpart", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_NoCoverage_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_NoCoverage_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_NoCoverage_NoName {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_NoCoverage_NoName", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Normalized_Already_ToAxis_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Normalized_Already_ToAxis_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Normalized_Back_ToAxis_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Normalized_Back_ToAxis_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Normalized_Grew_ToAxis_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Normalized_Grew_ToAxis_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_OpenEnd {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_OpenEnd", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_OpenEnd_Named_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_OpenEnd_Named_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Overshoot_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Overshoot_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Overshoot_NoLimit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Overshoot_NoLimit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_PathFound_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_PathFound_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_PathGap_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_PathGap_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_PathGap_NoSize_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_PathGap_NoSize_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_PathNotConnected_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_PathNotConnected_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ReadPointManual_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ReadPointManual_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ReadPointNoNode_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ReadPointNoNode_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ReadPointNoNode_NoDistance_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ReadPointNoNode_NoDistance_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ReadPointSnapped_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ReadPointSnapped_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ReadPointSplice_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ReadPointSplice_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_ReadPointUnmapped_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_ReadPointUnmapped_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SignatureComplete_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SignatureComplete_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SignatureLoneEnd_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SignatureLoneEnd_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SignatureIncomplete_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SignatureIncomplete_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SignatureIncomplete_NoName_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SignatureIncomplete_NoName_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SignatureRejected_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SignatureRejected_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SignatureRelaxed_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SignatureRelaxed_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_PastOwnEnd_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_PastOwnEnd_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Splice_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Splice_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Splice_NoAngle_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Splice_NoAngle_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Spliced_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Spliced_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SplitAtNode_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SplitAtNode_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_SplitInterpolated_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_SplitInterpolated_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_TooFar_ToAxis_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_TooFar_ToAxis_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_TooFar_ToAxis_NoLimit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_TooFar_ToAxis_NoLimit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Undershoot_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Undershoot_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_Undershoot_NoLimit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_Undershoot_NoLimit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Ans_UserOverride {
            get {
                return ResourceManager.GetString("Mc_Mapping_Ans_UserOverride", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Branch_Unnamed {
            get {
                return ResourceManager.GetString("Mc_Mapping_Branch_Unnamed", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Connection_Unnamed {
            get {
                return ResourceManager.GetString("Mc_Mapping_Connection_Unnamed", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Count_Element_Many_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Count_Element_Many_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Count_Element_One_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Count_Element_One_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Count_Node_Many_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Count_Node_Many_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Count_Node_One_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Count_Node_One_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Empty_Edit {
            get {
                return ResourceManager.GetString("Mc_Mapping_Empty_Edit", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Empty_Generic {
            get {
                return ResourceManager.GetString("Mc_Mapping_Empty_Generic", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Empty_MutualBest {
            get {
                return ResourceManager.GetString("Mc_Mapping_Empty_MutualBest", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Empty_NotReached {
            get {
                return ResourceManager.GetString("Mc_Mapping_Empty_NotReached", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Empty_Preprocess {
            get {
                return ResourceManager.GetString("Mc_Mapping_Empty_Preprocess", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Empty_ReadPoints {
            get {
                return ResourceManager.GetString("Mc_Mapping_Empty_ReadPoints", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_FeaArms_None {
            get {
                return ResourceManager.GetString("Mc_Mapping_FeaArms_None", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ListSeparator {
            get {
                return ResourceManager.GetString("Mc_Mapping_ListSeparator", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ListSeparator_And {
            get {
                return ResourceManager.GetString("Mc_Mapping_ListSeparator_And", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_List_More_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_List_More_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Listing_Elements_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Listing_Elements_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Listing_FeaElements_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Listing_FeaElements_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Listing_SetAside_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Listing_SetAside_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Listing_Members_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Listing_Members_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Listing_NoCounterpart_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Listing_NoCounterpart_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Listing_Nodes_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Listing_Nodes_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Match_AllUnknown {
            get {
                return ResourceManager.GetString("Mc_Mapping_Match_AllUnknown", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Match_All_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Match_All_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Match_SomeUnknown {
            get {
                return ResourceManager.GetString("Mc_Mapping_Match_SomeUnknown", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Match_Some_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Match_Some_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_AlongMember {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_AlongMember", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_ChangedByHand {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_ChangedByHand", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_ClaimSameSteel {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_ClaimSameSteel", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_ContinuousRun {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_ContinuousRun", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_ElementUsed {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_ElementUsed", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_EndNode {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_EndNode", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_EndToJoint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_EndToJoint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_FeaReachesEnd {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_FeaReachesEnd", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_MembersMatch {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_MembersMatch", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_NearEnough {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_NearEnough", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_NotPlainOk {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_NotPlainOk", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_ReadForces {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_ReadForces", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Q_Splice {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_Splice", resourceCulture);
            }
        }
    }
}
