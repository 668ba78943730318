/*
 * Enumerates support conditions, implicitly numbered from UnknownSupportConditionType 0 to
 * RigidSupportType 3.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum SupportConditionsType
    {
        UnknownSupportConditionType,
        HingedSupportType,
        ElasticSupportType,
        RigidSupportType
    }
}
