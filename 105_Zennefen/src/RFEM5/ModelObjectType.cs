/*
 * Lists the kinds of model object as a COM-visible enum whose members carry explicit integer
 * values from 0 to 30, so each name maps to a fixed number when passed across the COM boundary.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum ModelObjectType
    {
        /// <summary>
        /// Zero is the default value of the enum, so an uninitialized ModelObjectType field reads
        /// as UnknownObject.
        /// </summary>
        UnknownObject = 0,
        NodeObject = 1,
        LineObject = 2,
        MaterialObject = 3,
        SurfaceObject = 4,
        SolidObject = 5,
        OpeningObject = 6,
        CavityObject = 7,
        NodalSupportObject = 8,
        LineSupportObject = 9,
        SurfaceSupportObject = 10,
        LineHingeObject = 11,
        CrossSectionObject = 12,
        MemberHingeObject = 13,
        MemberEccentricityObject = 14,
        MemberDivisionObject = 15,
        MemberObject = 16,
        RibObject = 17,
        MemberElasticFoundationObject = 18,
        MemberNonlinearityObject = 19,
        SetOfMembersObject = 20,
        IntersectionOfSurfacesObject = 21,
        IntersectionOfSolidsObject = 22,
        FeMeshRefinementObject = 23,
        NodalReleaseObject = 24,
        LineReleaseTypeObject = 25,
        LineReleaseObject = 26,
        ConnectionEccentricityObject = 27,
        ConnectionOfTwoMembersObject = 28,
        JointObject = 29,
        TendonObject = 30,
    }
}
