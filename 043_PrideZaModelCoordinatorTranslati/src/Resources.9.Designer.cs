namespace PrideZa.ModelCoordinator.Translations {
    public partial class Resources {
        
        public static string Mc_Mapping_Q_Trusted {
            get {
                return ResourceManager.GetString("Mc_Mapping_Q_Trusted", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_SpliceParticipant_Unknown {
            get {
                return ResourceManager.GetString("Mc_Mapping_SpliceParticipant_Unknown", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_Collect {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_Collect", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_Confidence {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_Confidence", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_DirectionFilter {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_DirectionFilter", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_Edit {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_Edit", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_EndClassification {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_EndClassification", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_EndNodes {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_EndNodes", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_MutualBest {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_MutualBest", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_Path {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_Path", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_Preprocess {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_Preprocess", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageAbout_ReadPoints {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageAbout_ReadPoints", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageHeader_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageHeader_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageQ_DirectionFilter {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageQ_DirectionFilter", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageQ_EndClassification {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageQ_EndClassification", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageQ_EndNodes {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageQ_EndNodes", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageQ_Path {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageQ_Path", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageQ_Preprocess {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageQ_Preprocess", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_StageQ_ReadPoints {
            get {
                return ResourceManager.GetString("Mc_Mapping_StageQ_ReadPoints", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Subject_Continuation_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Subject_Continuation_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Subject_Continuous_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Subject_Continuous_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Value_Percent_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Value_Percent_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Value_WithUnit_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Value_WithUnit_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_Title {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_Title", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_End1 {
            get {
                return ResourceManager.GetString("Mc_Mapping_End1", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_End2 {
            get {
                return ResourceManager.GetString("Mc_Mapping_End2", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Filter_All {
            get {
                return ResourceManager.GetString("Mc_Mapping_Filter_All", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Forces_NoLoadCases {
            get {
                return ResourceManager.GetString("Mc_Mapping_Forces_NoLoadCases", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Forces_NoResults {
            get {
                return ResourceManager.GetString("Mc_Mapping_Forces_NoResults", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Md_NoDecisions {
            get {
                return ResourceManager.GetString("Mc_Mapping_Md_NoDecisions", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Md_Reasons {
            get {
                return ResourceManager.GetString("Mc_Mapping_Md_Reasons", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Md_Status {
            get {
                return ResourceManager.GetString("Mc_Mapping_Md_Status", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Md_Title {
            get {
                return ResourceManager.GetString("Mc_Mapping_Md_Title", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoint_AtConnection {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoint_AtConnection", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoint_DescOffset_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoint_DescOffset_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoint_Desc_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoint_Desc_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoint_Manual {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoint_Manual", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoint_Snapped {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoint_Snapped", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoint_Who_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoint_Who_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoints_EmptyNoGrade {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoints_EmptyNoGrade", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReadPoints_EmptyUnmapped {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReadPoints_EmptyUnmapped", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_ReasonEnds_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_ReasonEnds_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_AmbiguousEnd {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_AmbiguousEnd", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_Cantilever {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_Cantilever", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_Gap {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_Gap", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_LowCoverage {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_LowCoverage", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_LowUniqueness {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_LowUniqueness", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_Montage {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_Montage", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_MutualMatch {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_MutualMatch", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_NoChain {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_NoChain", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_NoEndNode {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_NoEndNode", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_OffAxis {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_OffAxis", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_Overshoot {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_Overshoot", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_RigidArm {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_RigidArm", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_Separator {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_Separator", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_SignatureMismatch {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_SignatureMismatch", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Reason_Undershoot {
            get {
                return ResourceManager.GetString("Mc_Mapping_Reason_Undershoot", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_Confirm_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_Confirm_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_Continue {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_Continue", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_Failed {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_Failed", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_LosesOthers_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_LosesOthers_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_LosesOwn {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_LosesOwn", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_NoRecord {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_NoRecord", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_SeeLog {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_SeeLog", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_Splice_Many_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_Splice_Many_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_Splice_One_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_Splice_One_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Remap_Title {
            get {
                return ResourceManager.GetString("Mc_Mapping_Remap_Title", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_RoleSwitchNotice_Members_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_RoleSwitchNotice_Members_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_RoleSwitchNotice_ReadPoints_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_RoleSwitchNotice_ReadPoints_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_RoleSwitchNotice_Show {
            get {
                return ResourceManager.GetString("Mc_Mapping_RoleSwitchNotice_Show", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_RoleSwitchNotice_Stiffening_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_RoleSwitchNotice_Stiffening_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_RoleSwitchNotice_Title {
            get {
                return ResourceManager.GetString("Mc_Mapping_RoleSwitchNotice_Title", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_RoleSwitched_Row {
            get {
                return ResourceManager.GetString("Mc_Mapping_RoleSwitched_Row", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_Title {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_Title", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Status_Mapped {
            get {
                return ResourceManager.GetString("Mc_Mapping_Status_Mapped", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Status_Ok {
            get {
                return ResourceManager.GetString("Mc_Mapping_Status_Ok", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Status_Review {
            get {
                return ResourceManager.GetString("Mc_Mapping_Status_Review", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Status_Unmapped {
            get {
                return ResourceManager.GetString("Mc_Mapping_Status_Unmapped", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TrailTruncated_Many_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_TrailTruncated_Many_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TrailTruncated_One_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_TrailTruncated_One_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Unmapped_Guidance {
            get {
                return ResourceManager.GetString("Mc_Mapping_Unmapped_Guidance", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Unmapped_Headline {
            get {
                return ResourceManager.GetString("Mc_Mapping_Unmapped_Headline", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Unmapped_NoFea_Guidance {
            get {
                return ResourceManager.GetString("Mc_Mapping_Unmapped_NoFea_Guidance", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Unmapped_NoFea_Headline {
            get {
                return ResourceManager.GetString("Mc_Mapping_Unmapped_NoFea_Headline", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_AutoRelative {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_AutoRelative", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_Cancel {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_Cancel", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_Confirm {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_Confirm", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_Copy {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_Copy", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_EditPairing {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_EditPairing", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_EndToEnd {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_EndToEnd", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_Remap {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_Remap", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_RemoveAll {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_RemoveAll", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_SnapToNode {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_SnapToNode", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Btn_ZoomToSelection {
            get {
                return ResourceManager.GetString("Mc_Mapping_Btn_ZoomToSelection", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_ColCad {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_ColCad", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_ColCadPercent {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_ColCadPercent", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_ColFeaPercent {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_ColFeaPercent", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_ColPoint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_ColPoint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_Forces {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_Forces", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_NoCoverage {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_NoCoverage", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_NonePaired {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_NonePaired", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_PickInViewer {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_PickInViewer", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_Results {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_Results", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_SelectFirst {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_SelectFirst", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_Stale {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_Stale", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Detail_WhyThisMapping {
            get {
                return ResourceManager.GetString("Mc_Mapping_Detail_WhyThisMapping", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_AtLeast_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_AtLeast_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_BoxPastEnd {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_BoxPastEnd", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_BoxSide {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_BoxSide", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_BoxSideMin_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_BoxSideMin_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_CandidateCount {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_CandidateCount", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_CandidateCountHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_CandidateCountHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_CoverageHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_CoverageHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_CoverageReview {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_CoverageReview", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_CoverageUnmapped {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_CoverageUnmapped", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_DirectionTolerance_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_DirectionTolerance_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_DirectionToleranceHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_DirectionToleranceHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_EndRadiusHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_EndRadiusHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_FallbackHeight_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_FallbackHeight_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_GroupConfidence {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_GroupConfidence", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_GroupParameters {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_GroupParameters", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_Intro {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_Intro", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_OffAxisPenalty {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_OffAxisPenalty", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_OffAxisPenaltyHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_OffAxisPenaltyHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_Reset {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_Reset", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_ReviewHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_ReviewHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_ReviewOvershoot {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_ReviewOvershoot", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_ReviewSignature {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_ReviewSignature", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_ReviewSplices {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_ReviewSplices", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_RigidArm_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_RigidArm_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_RigidArmHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_RigidArmHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SameNodeHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SameNodeHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SearchBoxHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SearchBoxHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecAmbiguity {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecAmbiguity", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecBuildingRun {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecBuildingRun", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecCoverage {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecCoverage", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecSignature {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecSignature", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SignatureBoxExtension_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SignatureBoxExtension_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SignatureHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SignatureHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SignatureBoxDepth_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SignatureBoxDepth_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecEndRadius {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecEndRadius", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecReview {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecReview", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecSameNode {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecSameNode", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_SecSearchBox {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_SecSearchBox", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_TimesMemberLength {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_TimesMemberLength", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_TimesModelSize {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_TimesModelSize", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_TimesSectionHeight {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_TimesSectionHeight", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_Uniqueness_Fmt {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_Uniqueness_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_Setup_UniquenessHint {
            get {
                return ResourceManager.GetString("Mc_Mapping_Setup_UniquenessHint", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_Close {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_Close", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_Copy {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_Copy", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_DockBack {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_DockBack", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_ModeAutoRelative {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_ModeAutoRelative", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_ModeEndToEnd {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_ModeEndToEnd", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_NormalizeEnd {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_NormalizeEnd", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_OpenInWindow {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_OpenInWindow", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_Remap {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_Remap", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_SetupClose {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_SetupClose", resourceCulture);
            }
        }
        
        public static string Mc_Mapping_TT_SnapToNode {
            get {
                return ResourceManager.GetString("Mc_Mapping_TT_SnapToNode", resourceCulture);
            }
        }
        
        public static string Mc_Ribbon_ConnectionGroups {
            get {
                return ResourceManager.GetString("Mc_Ribbon_ConnectionGroups", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Title {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Title", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_InProgress_TT {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_InProgress_TT", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Error_Failed {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Error_Failed", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Summary_Fmt {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Summary_Fmt", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Groups {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Groups", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_NotGrouped {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_NotGrouped", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Col_Group {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Col_Group", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Col_Master {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Col_Master", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Col_ChildCount {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Col_ChildCount", resourceCulture);
            }
        }
        
        public static string Mc_ConnectionGroups_Col_Children {
            get {
                return ResourceManager.GetString("Mc_ConnectionGroups_Col_Children", resourceCulture);
            }
        }
    }
}
