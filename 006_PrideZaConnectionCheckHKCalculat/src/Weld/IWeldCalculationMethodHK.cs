/*
 * Implementations fill a weld check context from element stresses, then compute its unity check.
 */
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckHK.Calculators.Weld;

public interface IWeldCalculationMethodHK
{
    void Calculate(WeldCheckResDataExt ctx, WeldStressValuesElements weldStressElems);

    void UnityCheckWeldExt(WeldCheckResDataExt ctx);
}
