/*
 * Enumerates the nonlinearity kinds used by the per-axis support and restraint fields of
 * NodalSupport. Members take implicit values, so UnknownNonlinearityType is 0 and
 * ScaffoldingDiagramType is 18. Inserting a member would renumber every member after it.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum NonlinearityType
    {
        UnknownNonlinearityType,
        NoneNonlinearityType,
        FailureIfNegativeType,
        FailureIfPositiveType,
        FailureAllIfNegativeType,
        FailureAllIfPositiveType,
        PartialActivityNLType,
        WorkingDiagramType,
        FrictionAType,
        FrictionBType,
        FrictionCType,
        FrictionDType,
        StiffnessDiagramType,
        ScaffoldingType,
        FormFindingType,
        FixedIfNegativeType,
        FixedIfPositiveType,
        PlasticHingeNLType,
        ScaffoldingDiagramType,
    }
}
