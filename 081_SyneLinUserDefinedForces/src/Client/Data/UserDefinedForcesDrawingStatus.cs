/*
 * Holds the drawing settings for user-defined forces as a data contract, so that only the
 * properties marked with DataMember are serialized. The constructor fills in the defaults and
 * Clone gives an independent copy of the settings.
 */
using System.Runtime.Serialization;

namespace SyneLin.UserDefinedForces.Client.Data
{
    [DataContract]
    public class UserDefinedForcesDrawingStatus
    {
        /// <summary>
        /// Defaults: no selected UDF ID, scale 1, all members, the My component, member extremes
        /// and the 3D scene.
        /// </summary>
        public UserDefinedForcesDrawingStatus() : base()
        {
            ActualUdfID = 0;
            ScaleUserForces = 1;
            TypeSelectionUserForces = TypeSelectionUserForces.AllMembers;
            Member1DUserForcesForces = Member1DUserForcesForces.My;            
            ResultsExtremeUserForces = ResultsExtremeUserForces.MemberExtreme;
            Type2DScene3DSceneUserForces = Type2DScene3DSceneUserForces.Scene3D;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so objects the fields refer to stay shared. The
        /// result is typed as object, so callers must cast it back.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        [DataMember]
        public ResultsExtremeUserForces ResultsExtremeUserForces { get; set; }

        [DataMember]
        public Type2DScene3DSceneUserForces Type2DScene3DSceneUserForces { get; set; }
        [DataMember]
        public double ScaleUserForces { get; set; }
        [DataMember]
        public TypeSelectionUserForces TypeSelectionUserForces { get; set; }
        [DataMember]
        public Member1DUserForcesForces Member1DUserForcesForces { get; set; }
        [DataMember]
        public int ActualUdfID { get; set; }

    }
}
